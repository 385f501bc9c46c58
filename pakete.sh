#!/usr/bin/env bash
# Installiert die genannten Debian-Pakete, soweit sie fehlen (als root)
set -euo pipefail
need=()
for p in "$@"; do
    dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
fi
