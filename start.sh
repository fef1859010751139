#!/usr/bin/env bash
# Starts the program as a user would: the stand-in services, then mibevex.exe under Mono
# (under Xvfb where there is no display), from the folder that holds steelcal.xml.
set -e
source "$(dirname "$0")/stubs/env.sh"
bash "$root/stubs/services.sh"
cd "$root/002_mibevex/run"
mkdir -p work/nts work/nc work/lists
# scoreForm's fixed quotation folder: file writes reach it through the backslash mapping, folder calls by its
# literal name, so both names are one folder here.
q="C:/Documents and Settings/user/桌面/报价数据"
mkdir -p "$q" && ln -sfn "$PWD/$q" "${q//\//\\}\\"
if [ -n "$DISPLAY" ]; then exec mono ../bin/Debug/net48/mibevex.exe; fi
exec xvfb-run -a mono ../bin/Debug/net48/mibevex.exe
