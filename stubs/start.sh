#!/usr/bin/env bash
# Builds and starts the stand-in server (stubs/ServerStub) in the background unless one already
# answers on STUB_PORT (default 8642). Its data folder is STUB_DATA (default /tmp/ip-stub).
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${STUB_PORT:-8642}
data=${STUB_DATA:-/tmp/ip-stub}
if curl -s -o /dev/null "http://127.0.0.1:$port/ssc/"; then exit 0; fi
dotnet build -v q -nologo "$here/ServerStub" -o "$here/ServerStub/bin/out" >/dev/null
nohup dotnet "$here/ServerStub/bin/out/ServerStub.dll" "$port" "$data" >/tmp/ip-stub.log 2>&1 &
for i in $(seq 1 50); do
  curl -s -o /dev/null "http://127.0.0.1:$port/ssc/" && exit 0
  sleep 0.2
done
echo "stand-in did not start; see /tmp/ip-stub.log" >&2
exit 1
