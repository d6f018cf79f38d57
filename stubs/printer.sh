#!/bin/bash
# Stand-in for a printer: starts CUPS with one PDF printer (cups-pdf), the
# default, so that File > Print and Print Preview run on this machine.
# A printed document arrives as a PDF in ~/PDF.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.1; done
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpoptions -d PDF >/dev/null
echo "printer: PDF (default), output in ~/PDF"
