#!/usr/bin/env bash
# On a clean checkout of a new Debian machine with the .NET SDK: installs what the project needs,
# builds every project in the build and runs all tests. Usage: scripts/testar.sh
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
pacotes=(mono-devel mono-4.0-service firebird3.0-server xvfb xauth tmux openssl)
falta=()
for p in "${pacotes[@]}"; do dpkg -s "$p" >/dev/null 2>&1 || falta+=("$p"); done
if [ ${#falta[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${falta[@]}" >/dev/null
fi
scripts/firebird.sh >/dev/null
scripts/certificado.sh >/dev/null
dotnet build Backend.sln -nologo -v q
saida=$(mktemp)
dotnet test Backend.sln --no-build -nologo | tee "$saida"
awk -F'[:,]' '/^(Passed|Failed)!/ {f+=$2; p+=$4} END {printf "%d passed, %d failed\n", p, f}' "$saida"
rm -f "$saida"
