#!/usr/bin/env bash
# Baut das Prüfsystem (Release) und startet es unter Mono; fehlende Debian-Pakete werden installiert
set -euo pipefail
cd "$(dirname "$0")"
bash pakete.sh mono-complete libpcap0.8 gcc
dotnet build -c Release Pruefsystem.csproj
MONO_IOMAP=all PATH="$PWD/stubs:$PATH" exec mono bin/Release/net48/Pruefsystem.exe
