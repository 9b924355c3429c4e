#!/usr/bin/env bash
# Builds MiniToggle and the stand-ins in stubs/, then starts MiniToggle against them:
# the shell32/user32 libraries, explorer.exe on PATH, the registry keys every Windows holds,
# a tray (trayer), the update server on localhost, a font for Microsoft Sans Serif and a
# null sound device. Arguments (-X, -Lxx) go on to the program;
# what this script started, and the Explorer stand-in that the program started, end when the
# program exits.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
out=$here/../src/bin/Debug/net48
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true; pkill -x explorer.exe || true' EXIT
trap 'exit 143' INT TERM

dotnet build "$here/../src/MiniToggle.csproj" -nologo -v q
bash "$here/build.sh"

# Registry: Mono's own store. Seed what the jobs read where it is missing.
run=$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
nt="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows nt/currentversion"
mkdir -p "$run" "$nt"
[ -f "$run/values.xml" ] || echo '<values></values>' > "$run/values.xml"
[ -f "$nt/values.xml" ] || echo '<values></values>' > "$nt/values.xml"
sed -i 's#<values/>#<values></values>#' "$nt/values.xml"
for name in CurrentBuild CurrentBuildNumber; do
    grep -q "name=\"$name\"" "$nt/values.xml" ||
        sed -i "s#</values>#<value name=\"$name\" type=\"string\">22631</value></values>#" "$nt/values.xml"
done

# An X display, and a tray on it.
. "$here/display.sh"
if ! pgrep -x trayer >/dev/null; then
    trayer --edge bottom --align right --widthtype request >/dev/null 2>&1 & pids+=($!)
fi

# The update server on a free localhost port, and the program's update URL pointed at it.
port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 -m http.server "$port" --bind 127.0.0.1 --directory "$here/update-server" & pids+=($!)
sed -i "/name=\"UrlUpdate\"/,/<\/setting>/ s#<value>.*</value>#<value>http://127.0.0.1:$port/mt/update/</value>#" "$out/MiniToggle.exe.config"

cd "$out"
export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$here/asound.conf
FONTCONFIG_FILE="$here/fonts.conf" MONO_IOMAP=all LD_LIBRARY_PATH="$here/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$here/lib:$PATH" mono MiniToggle.exe "$@"
