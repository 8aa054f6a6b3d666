#!/usr/bin/env bash
# Builds the whole solution and runs every test. The tests start the services' stand-in
# themselves; the app's host names reach it through the hosts line added here.
set -euo pipefail
cd "$(dirname "$0")"
grep -qE '^127\.0\.0\.1[[:space:]]+mobile\.townhall\.example[[:space:]]+orders\.example' /etc/hosts ||
    echo '127.0.0.1 mobile.townhall.example orders.example' >> /etc/hosts
dotnet test Galmezo.sln
