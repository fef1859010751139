#!/usr/bin/env bash
# Starts a CUPS scheduler of its own (127.0.0.1:631, data in /tmp/mibevex-cups) with one printer queue "PDF" (cups-pdf),
# the system printer the print forms list; does nothing if that queue answers.
d=${MIBEVEX_CUPS_DATA:-/tmp/mibevex-cups}
lpstat -p PDF >/dev/null 2>&1 && exit 0
command -v cupsd >/dev/null || { echo "cupsd not found: apt-get install -y cups printer-driver-cups-pdf" >&2; exit 1; }
mkdir -p "$d/spool/tmp" "$d/cache" "$d/state" "$d/ppd" "$d/ssl" /run/cups
cat >"$d/cups-files.conf" <<CONF
SystemGroup root lpadmin
ServerRoot $d
RequestRoot $d/spool
TempDir $d/spool/tmp
CacheDir $d/cache
StateDir $d/state
AccessLog $d/access_log
ErrorLog $d/error_log
PageLog $d/page_log
CONF
cat >"$d/cupsd.conf" <<CONF
Listen 127.0.0.1:631
Listen /run/cups/cups.sock
Browsing No
DefaultAuthType Basic
WebInterface No
<Location />
  Order allow,deny
  Allow 127.0.0.1
</Location>
<Policy default>
  <Limit All>
    Order deny,allow
  </Limit>
</Policy>
CONF
chmod 755 "$d"
cupsd -c "$d/cupsd.conf" -s "$d/cups-files.conf"
for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.1; done
lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
lpadmin -d PDF
lpstat -p PDF >/dev/null 2>&1 || { echo "CUPS queue PDF did not come up; see $d/error_log" >&2; exit 1; }
