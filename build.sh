#!/usr/bin/env bash
# Builds every program of the suite into out/, laid out as the code's relative paths expect.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DMS.slnx -nologo -v q
