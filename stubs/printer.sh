#!/bin/sh
# Stand-in for a printer: Debian's CUPS with its PDF printer (packages cups, printer-driver-cups-pdf; tests/install.sh
# installs them). Starts cupsd when it is not running and adds the printer "PDF" (jobs become PDF files under ~/PDF)
# as the default, so that Mono's printing and print preview find a printer. Run by start.sh and tests/run.sh.
command -v cupsd >/dev/null 2>&1 || { echo "printer: cups is not installed (tests/install.sh)" >&2; exit 0; }
lpstat -r 2>/dev/null | grep -q "is running" || cupsd || exit 0
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.3; done
if ! lpstat -d 2>/dev/null | grep -q ": PDF$"; then
  lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
  lpadmin -d PDF 2>/dev/null
fi
exit 0
