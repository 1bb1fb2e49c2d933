#!/usr/bin/env bash
# Starts the eSocial service in one of its three starts, after what each needs before it:
#  - Firebird 3 running (scripts/firebird.sh);
#  - the database /var/lib/firebird/3.0/data/esocial.fdb (the "Alledor" connection string of every start's config),
#    created from Dados/sql/esquema.sql when missing, with the user ESOCIAL (password esocial, role RDB$ADMIN)
#    the configs connect with; the row RHVERSAOSISTEMASCOMPL 'ServicoDoeSocial' set to $VERSAO (default 1.2.1,
#    the layout version Configuracao.Configure wires) and a RHVERSAOSISTEMA row;
#  - the test certificate in Mono's store "MY" (scripts/certificado.sh) and mapped, in RHESOCIALEMPRESACERTIFICADO,
#    to every company of RHEMPRESAS (companies and their events come from the HR system);
#  - the eSocial stand-in (stubs/ServicoWebDoeSocial) listening on 127.0.0.1:8089, where the configs point;
#  - the start built (dotnet build) with its userSettings.config, appSettings.config and the log directory they name.
# Then:
#   windows  mono-service -d:<bin> --no-daemon ServicoeSocialWindows.exe  (stop with SIGTERM or Ctrl+C)
#   web      xsp4 --root ServicoeSocialWeb --address 127.0.0.1 --port $PORTA_WEB (default 8080) --nonstop, through
#            its stand-in stubs/ServidorAspNet, plus the first request that starts the application (stop: SIGTERM)
#   console  mono Testes.exe: in this terminal, or without one in the tmux session "esocial-testes"
#            (a key ends it: tmux send-keys -t esocial-testes Enter)
# Usage (as root): scripts/iniciar.sh windows|web|console
set -euo pipefail
cd "$(dirname "$0")/.."
raiz=$PWD
export MONO_IOMAP=all

case "${1:-}" in
  windows) projeto=ServicoeSocialWindows/ServicoeSocialWindows.csproj; base=ServicoeSocialWindows/bin/Debug/net48 ;;
  web)     projeto=ServicoeSocialWeb/ServicoeSocialWeb.csproj; base=ServicoeSocialWeb ;;
  console) projeto=Testes/Testes.csproj; base=Testes/bin/Debug/net48 ;;
  *) echo "Uso: $0 windows|web|console" >&2; exit 2 ;;
esac
versao="${VERSAO:-1.2.1}"
[[ "$versao" =~ ^[0-9.]+$ ]] || { echo "VERSAO inválida: $versao" >&2; exit 2; }

# Firebird, the database and its rows
senha=$(scripts/firebird.sh)
banco=/var/lib/firebird/3.0/data/esocial.fdb
sql() { isql-fb -q -b -user SYSDBA -password "$senha" "127.0.0.1/3050:$banco"; }
if [ ! -f "$banco" ]; then
  { echo "CREATE DATABASE '127.0.0.1/3050:$banco' USER 'SYSDBA' PASSWORD '$senha' DEFAULT CHARACTER SET UTF8;"
    cat Dados/sql/esquema.sql
    echo "INSERT INTO RHVERSAOSISTEMA (VERSAOSISTEMA) VALUES ('1.0');"
    echo "CREATE OR ALTER USER ESOCIAL PASSWORD 'esocial';"
    echo 'GRANT RDB$ADMIN TO ESOCIAL;'
    echo "COMMIT;"
  } | isql-fb -q -b
fi
impressao=$(scripts/certificado.sh)
sql <<SQL
UPDATE OR INSERT INTO RHVERSAOSISTEMASCOMPL (NOMESISTEMA, VERSAOSISTEMA) VALUES ('ServicoDoeSocial', '$versao') MATCHING (NOMESISTEMA);
MERGE INTO RHESOCIALEMPRESACERTIFICADO C USING RHEMPRESAS E ON C.EMPRESA = E.EMPRESA
  WHEN MATCHED THEN UPDATE SET IMPRESSAODIGITALCERTIFICADO = '$impressao'
  WHEN NOT MATCHED THEN INSERT (EMPRESA, IMPRESSAODIGITALCERTIFICADO) VALUES (E.EMPRESA, '$impressao');
COMMIT;
SQL

# The eSocial stand-in
if ! (exec 3<>/dev/tcp/127.0.0.1/8089) 2>/dev/null; then
  dotnet build stubs/ServicoWebDoeSocial/ServicoWebDoeSocial.csproj -nologo -v q >/dev/null
  nohup mono stubs/ServicoWebDoeSocial/bin/Debug/net48/ServicoWebDoeSocial.exe 8089 >/tmp/ServicoWebDoeSocial.log 2>&1 &
  for i in $(seq 1 50); do (exec 3<>/dev/tcp/127.0.0.1/8089) 2>/dev/null && break; sleep 0.2; done
fi

# The start
dotnet build "$projeto" -nologo -v q >/dev/null
mkdir -p "$(sed -n 's:.*<DiretorioDeLogs>\(.*\)</DiretorioDeLogs>.*:\1:p' "$base/userSettings.config")"
case "$1" in
  windows)
    cd "$base"
    exec mono-service -d:"$raiz/$base" --no-daemon ServicoeSocialWindows.exe ;;
  web)
    # Debian's xsp4 (mono-xsp4 4.2) does not start on Mono 6.8; stubs/ServidorAspNet stands in for it, same arguments.
    dotnet build stubs/ServidorAspNet/ServidorAspNet.csproj -nologo -v q >/dev/null
    porta="${PORTA_WEB:-8080}"
    mono stubs/ServidorAspNet/bin/Debug/net48/ServidorAspNet.exe --root "$base" --address 127.0.0.1 --port "$porta" --nonstop &
    servidor=$!
    trap 'kill -TERM $servidor 2>/dev/null' INT TERM
    for i in $(seq 1 100); do (exec 3<>/dev/tcp/127.0.0.1/"$porta") 2>/dev/null && break; sleep 0.2; done
    { exec 3<>/dev/tcp/127.0.0.1/"$porta"; printf 'GET / HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n' >&3; cat <&3 >/dev/null; exec 3<&-; } || true
    wait $servidor || wait $servidor ;;
  console)
    cd "$base"
    if [ -t 0 ]; then
      exec mono Testes.exe
    fi
    tmux new-session -d -s esocial-testes "MONO_IOMAP=all mono Testes.exe"
    echo "Testes.exe roda na sessão tmux esocial-testes (tmux attach -t esocial-testes; uma tecla o encerra)." ;;
esac
