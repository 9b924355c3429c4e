#!/usr/bin/env bash
# Builds MiniToggle, its stand-ins and its tests, and runs the tests under Mono as the program runs:
# with the stand-in libraries and explorer.exe, on an X display (its own Xvfb when there is none),
# and with a scratch registry (HOME, MONO_REGISTRY_PATH) so that no test touches a real one.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
stubs=$here/../stubs
scratch=$(mktemp -d)
pids=()
# The tests' update server lives in $scratch (TMPDIR), and is ended with it.
trap 'kill "${pids[@]}" 2>/dev/null || true; pkill -f "$scratch" || true; rm -rf "$scratch"' EXIT
trap 'exit 143' INT TERM

bash "$stubs/build.sh"
dotnet build "$here/MiniToggle.Tests.csproj" -nologo -v q

. "$stubs/display.sh"

mkdir -p "$scratch/home" "$scratch/registry" "$scratch/tmp"
export ALSA_CONFIG_PATH=/usr/share/alsa/alsa.conf:$stubs/asound.conf
DOTNET_CLI_HOME=$HOME HOME=$scratch/home MONO_REGISTRY_PATH=$scratch/registry TMPDIR=$scratch/tmp MONO_IOMAP=all \
LD_LIBRARY_PATH="$stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" PATH="$stubs/lib:$PATH" \
    dotnet test "$here/MiniToggle.Tests.csproj" --no-build -nologo "$@"
