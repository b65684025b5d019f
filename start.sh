#!/usr/bin/env bash
# Starts the program under Mono with the SQL Server stand-in (port 14330, database file
# data/AnimalDrug.db, made from db/schema.sql when new); stops the stand-in when the program ends.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/ptyshim/libptyshim.so stubs/ptyshim/ptyshim.c -ldl
dotnet build src/AnimalDrug.csproj -v q
dotnet build stubs/SqlServer/SqlServer.csproj -v q
mkdir -p data
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 data/AnimalDrug.db db/schema.sql &
server=$!
trap 'kill $server' EXIT
sleep 2
LD_PRELOAD="$PWD/stubs/ptyshim/libptyshim.so" MONO_IOMAP=all mono src/bin/Debug/net48/AnimalDrug.exe
