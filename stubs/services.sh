#!/usr/bin/env bash
# Starts the stand-in services on this machine (idempotent): each stubs/*/start.sh in turn.
set -e
here=$(cd "$(dirname "$0")" && pwd)
for s in "$here"/*/start.sh; do
  [ -f "$s" ] && bash "$s"
done
