#!/usr/bin/env bash
# Builds every program of the suite into out/, laid out as the code's relative paths expect.
set -euo pipefail
cd "$(dirname "$0")"
# The database (made once from db/DMS.sql, kept across builds) and each program's config.ini.
mkdir -p out/DeviceClient out/DeviceServer
[ -f out/DMS.sqlite ] || sqlite3 out/DMS.sqlite < db/DMS.sql
cp 001_DeviceClient/config.ini out/DeviceClient/
cp 002_DeviceServer/config.ini out/DeviceServer/
dotnet build DMS.slnx -nologo -v q
