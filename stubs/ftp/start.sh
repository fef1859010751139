#!/usr/bin/env bash
# Starts vsftpd with vsftpd.conf on 127.0.0.1:21 (files under /tmp/mibevex-ftp/download); does nothing if it is up.
here=$(cd "$(dirname "$0")" && pwd)
root=/tmp/mibevex-ftp
# up = an anonymous login that can enter "library" (a packaged vsftpd already on port 21 would not let us bind)
up() { python3 -c 'import ftplib; f = ftplib.FTP("127.0.0.1", timeout=2); f.login(); f.cwd("library")' 2>/dev/null; }
up && exit 0
mkdir -p "$root/download/library" "$root/download/parts" /var/run/vsftpd/empty
chown root:root "$root/download" && chmod 755 "$root/download"
chown ftp:ftp "$root/download/library" "$root/download/parts"
install -m 600 -o root "$here/vsftpd.conf" "$root/vsftpd.conf"
/usr/sbin/vsftpd "$root/vsftpd.conf" || exit 1
for i in $(seq 50); do up && exit 0; sleep 0.1; done
echo "FTP server did not start (is another FTP server on port 21?); see $root/vsftpd.log" >&2
exit 1
