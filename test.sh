#!/usr/bin/env bash
# Builds the solution and runs every test. Starts cupsd and adds the CUPS-PDF queue "PDF" (the printer stand-in) when missing.
set -euo pipefail
cd "$(dirname "$0")"
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
dotnet build EnterpriseApplications.sln
MONO_IOMAP=all xvfb-run -a dotnet test EnterpriseApplications.sln --no-build
