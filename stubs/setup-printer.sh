#!/bin/bash
# Stand-in for a ribbon printer: a CUPS queue "PDF" made by cups-pdf, which writes each job as a
# PDF (for root into ~/PDF). Starts cupsd when it is not running and adds the queue when it is missing.
set -e
running() { lpstat -r 2>/dev/null | grep -q "is running"; }
if ! running; then
    cupsd
    for i in $(seq 1 20); do running && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
    lpadmin -d PDF
fi
