# The environment the program runs in here (sourced by start.sh and test.sh): backslash paths (with MONO_IOMAP=all
# Mono takes `\` as a separator in absolute paths and in file opens, not in a relative folder listing), the
# stand-ins on PATH (notepad, browser), the ODBC data source JYdatum, a UTF-8 locale (Mono's Encoding.Default
# follows it, and the program posts Chinese text with it).
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
export MONO_IOMAP=all
export LANG=C.UTF-8
export PATH="$root/stubs/bin:$PATH"
export ODBCINI="$root/002_mibevex/db/odbc.ini"
