#!/usr/bin/env bash
# Builds everything, starts MariaDB, the mail server and the site (scripts/start.sh), runs all the
# tests, then stops what it started.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")/.." && pwd)
trap 'bash "$ROOT/scripts/stop.sh"' EXIT
bash "$ROOT/scripts/start.sh"
MONO_IOMAP=all dotnet test "$ROOT/tests/ELMERIA.Tests.csproj" -nologo
