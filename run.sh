#!/bin/bash
# Starts the program: database up, stubs/ on PATH, MONO_IOMAP=all.
set -e
cd "$(dirname "$0")"
bash db/setup.sh
export PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
dotnet build
exec mono bin/Debug/net48/SeldeVel.exe "$@"
