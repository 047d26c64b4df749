#!/usr/bin/env bash
# Starts the add-in in the Excel stand-in, against the SMS gateway stand-in on this machine.
# Usage: stubs/start.sh [sheet.csv]   (GATEWAY_PORT sets the gateway's port, 8731 by default)
set -e
csv=${1:+$(realpath "$1")}
cd "$(dirname "$0")/.."
dotnet build -nologo -v q LanriRix.slnx
port=${GATEWAY_PORT:-8731}
mono stubs/Gateway/bin/Debug/net48/Gateway.exe "$port" &
gateway=$!
trap 'kill $gateway' EXIT
export SMS_GATEWAY_URL="http://127.0.0.1:$port/gateway.asmx"
host=(mono stubs/ExcelHost/bin/Debug/net48/ExcelHost.exe ${csv:+"$csv"})
if [ -n "$DISPLAY" ]; then "${host[@]}"; else xvfb-run -a "${host[@]}"; fi
