#!/bin/bash
# The start command: builds the program and the stand-in's ptyline library, starts the stand-in
# instrument (device.py, with the options given here: --port COM5 --address 1 --baud 9600 ...) in
# run/, and starts the program there under Mono; the stand-in stops when the program exits.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/src" -nologo -v q
gcc -shared -fPIC -o "$root/stubs/ptyline.so" "$root/stubs/ptyline.c" -ldl
mkdir -p "$root/run"
cd "$root/run"
python3 "$root/stubs/device.py" "$@" &
device=$!
trap 'kill $device 2>/dev/null; wait $device' EXIT
until ls COM* >/dev/null 2>&1; do kill -0 $device; sleep 0.1; done
LANG=ru_RU.UTF-8 LD_PRELOAD="$root/stubs/ptyline.so" mono "$root/src/bin/Debug/net48/Configurator_E8_1m.exe"
