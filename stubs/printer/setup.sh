#!/usr/bin/env bash
# A stand-in printer for the print jobs (member cards, application form, statistics prints):
# Mono's PrintDocument.Print() throws InvalidPrinterException when no printer is installed, so
# this installs CUPS with cups-pdf, starts cupsd directly (no systemd needed) and adds a default
# queue "PDF" that writes each job as a PDF under ~/PDF (cups-pdf's Out setting).
# Idempotent: safe to run again, and when cupsd already runs. Run as root.
# Known (libgdiplus 6.1): on these printer pages DrawString into a layout rectangle lands at
# 1/72-inch instead of 1/100-inch positions and is clipped away; lines, fills and images are right.
set -euo pipefail

if ! dpkg -s cups printer-driver-cups-pdf >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends cups printer-driver-cups-pdf >/dev/null
fi

running() { LC_ALL=C lpstat -r 2>/dev/null | grep -q '^scheduler is running'; }
if ! running; then
  /usr/sbin/cupsd            # forks into the background
  for _ in $(seq 50); do running && break; sleep 0.2; done
fi

if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
fi
lpoptions -d PDF >/dev/null
