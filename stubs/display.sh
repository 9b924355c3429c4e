# Sourced by stubs/start.sh and tests/run.sh: where there is no X display, starts Xvfb on a free
# one, exports DISPLAY and adds its pid to the caller's pids.
if [ -z "${DISPLAY:-}" ]; then
    n=90
    while [ -e /tmp/.X$n-lock ]; do n=$((n + 1)); done
    Xvfb :$n -screen 0 1280x800x24 >/dev/null 2>&1 & pids+=($!)
    export DISPLAY=:$n
    for _ in $(seq 100); do [ -e /tmp/.X11-unix/X$n ] && break; sleep 0.1; done
    echo "Xvfb started: DISPLAY=:$n"
fi
