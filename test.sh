#!/usr/bin/env bash
# Installs what is missing (as root), builds everything and runs every test.
set -euo pipefail
cd "$(dirname "$0")"

missing=""
for package in mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi

xvfb-run -a dotnet test WelsaRio.slnx
