#!/usr/bin/env bash
# Starts the SQL Server stand-in on 127.0.0.1,PORT in the foreground: builds the databases Mandanten, Produktion (ERP)
# and MDE afresh from sql/*.sql into DATADIR (sample plant dated around today) and serves them until stopped.
# usage: start.sh [--settings] [PORT [DATADIR]]      defaults: 14330, ${TMPDIR:-/tmp}/leitstand-sqlserver-PORT
# --settings points the Leitstand's main settings (~/.config/LeitstandDotNet) at it with the .NET ERP selected:
# MajestyDotNetMandantenServer=127.0.0.1,PORT, MajestyDotNetMandantenNummer=1, MajestyDotNetBenutzer=LEITSTAND.
# User names and passwords are not checked.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
settings=()
[ "${1:-}" = --settings ] && { settings=(--settings); shift; }
port=${1:-14330}
data=${2:-${TMPDIR:-/tmp}/leitstand-sqlserver-$port}
exe=${SQLSERVER_STANDIN_EXE:-$here/bin/Debug/SqlServerStandIn.exe}
[ -f "$exe" ] || dotnet build "$here/SqlServerStandIn.csproj" -nologo -v q -clp:NoSummary >&2
exec mono "$exe" --port "$port" --data "$data" --build "$here/sql" "${settings[@]}"
