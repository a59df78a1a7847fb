#!/bin/bash
# Builds everything, starts the backend's stand-in on 127.0.0.1:5080, runs every test and stops it.
set -e
cd "$(dirname "$0")"
dotnet build stubs/backend
dotnet run --no-build --project stubs/backend --urls http://127.0.0.1:5080 &
trap 'kill $!' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null; do kill -0 $!; sleep 1; done
dotnet test tests/GestorTaldeLio.Tests
