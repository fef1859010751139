#!/usr/bin/env bash
# Starts the OA stand-in (oa.py) on 127.0.0.1:80 in the background, data in /tmp/mibevex-oa; does nothing if it is up.
here=$(cd "$(dirname "$0")" && pwd)
data=${MIBEVEX_OA_DATA:-/tmp/mibevex-oa}
up() { python3 -c 'import urllib.request as u; assert b"<title>OA</title>" in u.urlopen("http://127.0.0.1/?up", timeout=2).read()' 2>/dev/null; }
up && exit 0
mkdir -p "$data"
nohup python3 "$here/oa.py" >"$data/oa.log" 2>&1 &
for i in $(seq 50); do up && exit 0; sleep 0.1; done
echo "OA stand-in did not start (is another server on port 80?); see $data/oa.log" >&2
exit 1
