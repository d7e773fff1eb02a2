#!/bin/sh
# Builds the program and starts it with Mono in its output folder.
set -e
cd "$(dirname "$0")"
dotnet build src/Dashboard_V10.0_/Dashboard
# Mono's registry stands in for Windows' and lacks the Run key that Program.Main opens.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
cd src/Dashboard_V10.0_/Dashboard/bin/Debug/net48
exec mono Dashboard.exe
