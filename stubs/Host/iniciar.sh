#!/usr/bin/env bash
# Starts the program: PostgreSQL, the database "presencia" from stubs/BD (created when missing, with sample data),
# then the host window under the current display, or under Xvfb when there is none.
set -euo pipefail
raiz=$(cd "$(dirname "$0")/../.." && pwd)
bash "$raiz/stubs/BD/postgres.sh"
export PGPASSWORD=postgres
if ! psql -h localhost -U postgres -Atc "SELECT 1 FROM pg_database WHERE datname = 'presencia'" | grep -q 1; then
    psql -h localhost -U postgres -qc "CREATE DATABASE presencia"
    psql -h localhost -U postgres -d presencia -q -v ON_ERROR_STOP=1 -f "$raiz/stubs/BD/esquema.sql" -f "$raiz/stubs/BD/datos_ejemplo.sql"
fi
dotnet build "$raiz/stubs/Host/Host.csproj" -nologo -v q
export PRESENCIA_CONEXION="${PRESENCIA_CONEXION:-Host=localhost;Username=postgres;Password=postgres;Database=presencia}"
export MONO_IOMAP=all
exe="$raiz/stubs/Host/bin/Debug/net48/Host.exe"
if [ -n "${DISPLAY:-}" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe"; fi
