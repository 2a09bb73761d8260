#!/usr/bin/env bash
# Starts the stand-in server on 127.0.0.1:5080, then Eddie under Mono; stops the server when Eddie ends.
set -e
cd "$(dirname "$0")"
dotnet build stubs/server -nologo -v q
dotnet build src/Eddie.csproj -nologo -v q
dotnet stubs/server/bin/Debug/net10.0/server.dll --urls http://127.0.0.1:5080 --data "${TMPDIR:-/tmp}/eddie-server-data" &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null; do sleep 0.2; done
MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit mono src/bin/Debug/net48/Eddie.exe
