#!/usr/bin/env bash
# Builds ClockSetter and opens its window under Mono.
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo
exec mono bin/Debug/net48/ClockSetter.exe
