#!/usr/bin/env bash
# Starts the Debian Firebird 3 server (the package does not start it in a container) and prints
# the SYSDBA password. Usage: scripts/firebird.sh
set -euo pipefail
mkdir -p /run/firebird3.0
chown firebird:firebird /run/firebird3.0
if ! pgrep -x fbguard >/dev/null; then
  su -s /bin/sh firebird -c 'fbguard -daemon -forever'
fi
for i in $(seq 1 50); do
  (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break
  sleep 0.2
done
. /etc/firebird/3.0/SYSDBA.password
echo "$ISC_PASSWORD"
