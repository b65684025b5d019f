#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb, with serial ports on pseudo-terminals.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim/libptyshim.so stubs/ptyshim/ptyshim.c -ldl
export LD_PRELOAD="$PWD/stubs/ptyshim/libptyshim.so" MONO_IOMAP=all
xvfb-run -a dotnet test "$@"
