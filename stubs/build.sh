#!/usr/bin/env bash
# Builds the stand-in libraries libshell32.so and libuser32.so, and the Explorer stand-in
# explorer.exe, into stubs/lib.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$here/lib"
for name in shell32 user32; do
    gcc -shared -fPIC -O2 -Wall -o "$here/lib/lib$name.so" "$here/$name.c"
done
gcc -O2 -Wall -o "$here/lib/explorer.exe" "$here/explorer.c"
