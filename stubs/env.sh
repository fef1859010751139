# The environment the program runs in here (sourced by start.sh and test.sh): backslash paths, the
# stand-ins on PATH (notepad, browser), the ODBC data source JYdatum.
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
export MONO_IOMAP=all
export PATH="$root/stubs/bin:$PATH"
export ODBCINI="$root/002_mibevex/db/odbc.ini"
