#!/bin/sh
# Stand-in for the user's printer: Debian's CUPS with the cups-pdf queue "PDF" as the default
# printer, so Print Parameters writes a PDF page (Out in /etc/cups/cups-pdf.conf: ~/PDF of the
# job's owner). Starts cupsd when it is not running and adds the queue when it is missing.
export LC_ALL=C
running() { lpstat -r 2>/dev/null | grep -q "is running"; }
running || { mkdir -p /run/cups && cupsd; }
i=0
until running || [ $i -ge 50 ]; do sleep 0.1; i=$((i + 1)); done
lpstat -v PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpstat -d 2>/dev/null | grep -q ": PDF$" || lpadmin -d PDF
lpstat -v PDF >/dev/null 2>&1
