#!/usr/bin/env bash
# Builds and starts MiServicio on this machine: PostgreSQL with DBPridera, the SQL Server stand-in
# (stubs/sqlserver), fastcgi-mono-server4 and nginx. The program answers at http://127.0.0.1:8080/.
set -e
cd "$(dirname "$0")"
RAIZ=$(pwd)
LOGS=${LOGS:-/tmp/miservicio}
PAQUETES="mono-complete mono-fastcgi-server4 nginx-light postgresql python3-psycopg2 curl"
if ! dpkg -s $PAQUETES >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $PAQUETES
fi
dotnet build src/MiServicio.csproj -nologo -v q

service postgresql start
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'root'\"" | grep -q 1 || su postgres -c "createuser -s root"
if ! psql -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'DBPridera'" | grep -q 1; then
    createdb DBPridera
    psql -q -v ON_ERROR_STOP=1 -d DBPridera -f src/conexion/DBPridera.sql
fi

mkdir -p "$LOGS"
pkill -f stubs/sqlserver/servidor.py || true
pkill -f fastcgi-mono-server4 || true
[ -f "$LOGS/nginx.pid" ] && kill "$(cat "$LOGS/nginx.pid")" 2>/dev/null || true
sleep 1
nohup /usr/bin/python3 stubs/sqlserver/servidor.py 14330 > "$LOGS/sqlserver.log" 2>&1 &
nohup fastcgi-mono-server4 /applications=/:"$RAIZ/src/" /socket=tcp:127.0.0.1:9000 > "$LOGS/fastcgi.log" 2>&1 &
cat > "$LOGS/nginx.conf" <<CONF
pid $LOGS/nginx.pid;
error_log $LOGS/nginx-error.log;
events {}
http {
    access_log $LOGS/nginx-access.log;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:8080;
        root $RAIZ/src;
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c "$LOGS/nginx.conf"
for i in $(seq 60); do
    curl -fs -o /dev/null http://127.0.0.1:8080/Login && break
    sleep 2
done
curl -fs -o /dev/null http://127.0.0.1:8080/Login
echo "MiServicio: http://127.0.0.1:8080/"
