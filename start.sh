#!/usr/bin/env bash
# Runs the app on the stand-in device against the town hall services' stand-in.
# Usage: ./start.sh [notification message]; CAMERA_PHOTO=picture.jpg gives the device a camera.
set -euo pipefail
cd "$(dirname "$0")"
grep -qE '^127\.0\.0\.1[[:space:]]+mobile\.townhall\.example[[:space:]]+orders\.example' /etc/hosts ||
    echo '127.0.0.1 mobile.townhall.example orders.example' >> /etc/hosts
dotnet build stubs/TownHallServer/TownHallServer.csproj -v q -nologo >&2
dotnet build stubs/Device/Device.csproj -v q -nologo >&2

# The server works on a copy of stubs/data, so what the app sends leaves the sample as it is.
datos=$(mktemp -d)
cp stubs/data/*.json "$datos"
dotnet stubs/TownHallServer/bin/Debug/net10.0/TownHallServer.dll "$datos" >&2 &
servidor=$!
trap 'kill $servidor 2>/dev/null; rm -rf "$datos"' EXIT
for _ in $(seq 100); do
    (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null && break
    sleep 0.1
done

dotnet stubs/Device/bin/Debug/net10.0/Device.dll "$@"
