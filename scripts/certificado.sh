#!/usr/bin/env bash
# Makes a test certificate for signing events (X.509 v3, sha256RSA, RSA 2048, valid for 365 days,
# PKCS#12 with the legacy algorithms Mono reads), imports it with its key into Mono's store "MY"
# for CurrentUser and LocalMachine, and prints its thumbprint.
# The code opens X509Store(StoreLocation), whose store name is "MY"; Mono's file stores are
# case-sensitive, so "MY" is made a link to Mono's "My". Both stores must exist (OpenExistingOnly).
# The files stay under $CERTIFICADO_DIR (default ~/.config/esocial-teste), never in the repository;
# a certificate still valid for a day is reused. LocalMachine (/usr/share/.mono) needs root.
# Usage: scripts/certificado.sh
set -euo pipefail
dir="${CERTIFICADO_DIR:-$HOME/.config/esocial-teste}"
mkdir -p "$dir"
chmod 700 "$dir"
senha=teste
if [ ! -f "$dir/certificado.pfx" ] || ! openssl x509 -in "$dir/certificado.pem" -noout -checkend 86400 >/dev/null; then
  openssl req -x509 -newkey rsa:2048 -sha256 -days 365 -nodes \
    -subj "/CN=Empresa de Teste do eSocial/O=Testes" \
    -keyout "$dir/chave.pem" -out "$dir/certificado.pem" 2>/dev/null
  openssl pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 \
    -inkey "$dir/chave.pem" -in "$dir/certificado.pem" -out "$dir/certificado.pfx" -passout "pass:$senha"
fi
# certmgr knows only "My": import there, and let "MY" point at it.
certmgr -add -c -p "$senha" My "$dir/certificado.pfx" >/dev/null
certmgr -add -c -m -p "$senha" My "$dir/certificado.pfx" >/dev/null
for certs in "${XDG_CONFIG_HOME:-$HOME/.config}/.mono/certs" /usr/share/.mono/certs; do
  [ -e "$certs/MY" ] || ln -s My "$certs/MY"
done
openssl x509 -in "$dir/certificado.pem" -noout -fingerprint -sha1 | cut -d= -f2 | tr -d :
