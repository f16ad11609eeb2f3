#!/usr/bin/env bash
# The project's commands: install, build, test, and the starts. See README.md.
set -e
# The servers started here run on after this script: they must not hold descriptors the caller has open (a lock file, say).
for fd in 3 4 5 6 7 8 9; do eval "exec $fd>&-"; done
root=$(cd "$(dirname "$0")" && pwd)
# The client of the seeded database, named by the SharePoint side's EasyBoxClientId.
client_id=a7c3e0d2-5b1f-4c8e-9d6a-3f2b1e0c9d84
state="$root/.run"
mkdir -p "$state"
export MONO_EVENTLOG_TYPE="local:$state/eventlog"
export MONO_IOMAP=all

install() {
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx-light postgresql >/dev/null
    npm install --prefix "$root/002_SOLRAZOEasyBoxServiceApplication/src" --no-audit --no-fund --loglevel=error
    # The jQuery the web part loads from SPCommon's layouts folder.
    npm install --prefix "$state/npm" --no-save --no-audit --no-fund --loglevel=error jquery@1.11.1
    cp "$state/npm/node_modules/jquery/dist/jquery.min.js" "$root/SOLRAZOEasyBoxSPCommon/src/Layouts/jquery-1.11.1.min.js"
}

psql_admin() {
    su postgres -c "psql -qtAX -c \"$1\""
}

# Starts PostgreSQL and makes the easybox database with its schema and seed when it is missing.
database() {
    pg_ctlcluster 15 main start >/dev/null 2>&1 || true
    if [ "$(psql_admin 'SHOW max_prepared_transactions')" = 0 ]; then
        # Two adapters in one TransactionScope commit as a prepared (two-phase) transaction.
        psql_admin "ALTER SYSTEM SET max_prepared_transactions = 20"
        pg_ctlcluster 15 main restart
    fi
    [ "$(psql_admin "SELECT 1 FROM pg_roles WHERE rolname = 'easybox'")" = 1 ] || psql_admin "CREATE ROLE easybox LOGIN PASSWORD 'easybox'"
    # The database is made anew when it is missing or was made from another schema or seed.
    local db="$root/001_SOLRAZOEasyBoxBusiness/Database" made
    made=$(cat "$db/schema.sql" "$db/seed.sql" | sha1sum | cut -c1-40)
    if [ "$(psql_admin "SELECT shobj_description(oid, 'pg_database') FROM pg_database WHERE datname = 'easybox'")" != "$made" ]; then
        psql_admin "DROP DATABASE IF EXISTS easybox WITH (FORCE)"
        psql_admin "CREATE DATABASE easybox OWNER easybox"
        for f in schema seed; do
            PGPASSWORD=easybox psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U easybox -d easybox -f "$db/$f.sql"
        done
        psql_admin "COMMENT ON DATABASE easybox IS '$made'"
    fi
}

build() {
    dotnet build "$root/EasyBox.sln" -nologo -v q
}

# serve NAME PORT SITE_DIR: nginx on 127.0.0.1:PORT in front of a mono FastCGI server for SITE_DIR.
serve() {
    local name=$1 port=$2 site=$3 fcgi=$(( $2 + 1000 ))
    stop "$name" "$port"
    cat > "$state/$name-nginx.conf" <<CONF
pid $state/$name-nginx.pid;
error_log $state/$name-nginx.log;
events {}
http {
    access_log off;
    # The pages are UTF-8; Mono's ASP.NET names no charset in their Content-Type and ignores <globalization>.
    charset utf-8;
    client_body_temp_path $state/$name-body;
    types { text/css css; application/javascript js; image/png png; }
    server {
        listen 127.0.0.1:$port;
        root $site;
        location ~* \\.(css|js|png|gif|jpg)$ { }
        location / {
            index Index.aspx index.aspx Default.aspx;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
CONF
    (cd "$site" && exec setsid fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi) \
        </dev/null > "$state/$name-fastcgi.log" 2>&1 &
    nginx -c "$state/$name-nginx.conf" </dev/null >/dev/null 2>&1
    for i in $(seq 1 60); do
        [ "$(curl -s -m 60 -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/")" != 502 ] && break
        sleep 1
    done
    echo "$name: http://127.0.0.1:$port/"
}

# stop NAME PORT
stop() {
    pkill -f "nginx -c .*/$1-nginx.conf" || true
    pkill -f "socket=tcp:127.0.0.1:$(( $2 + 1000 ))" || true
    rm -f "$state/$1-nginx.pid"
    sleep 1
}

service_site() {
    serve service 8080 "$root/002_SOLRAZOEasyBoxServiceApplication/src"
    # The first request of the .svc opens the service's net.tcp listener on localhost:60439.
    curl -s -m 120 -o /dev/null "http://127.0.0.1:8080/EasyBoxService.svc"
    echo "service: net.tcp://localhost:60439/EasyBoxService.svc"
}

# The example SharePoint site: the 003 pages with the stand-ins, in a folder laid out as SharePoint serves them, with the Web.config
# entries the Configuration feature writes and this installation's client id.
sharepoint_site() {
    local site="$state/sharepoint-site" src="$root/003_SOLRAZOEasyBoxSP2010/src"
    stop sharepoint 8081
    rm -rf "$site"
    mkdir -p "$site/_layouts/1033" "$site/_layouts/Images" "$site/_layouts/Styles" "$site/_controltemplates"
    ln -s "$src/EasyPages" "$site/EasyPages"
    ln -s "$src/Redirect.aspx" "$site/Redirect.aspx"
    ln -s "$src/Default.aspx" "$site/Default.aspx"
    ln -s "$src/bin" "$site/bin"
    ln -s "$root/stubs/SharePoint/Layouts/sp.ui.dialog.js" "$site/_layouts/sp.ui.dialog.js"
    ln -s "$root/SOLRAZOEasyBoxSPCommon/src/ControlTemplates" "$site/_controltemplates/SOLRAZO.EasyBox.SPCommon"
    ln -s "$root/SOLRAZOEasyBoxSPCommon/src/Layouts" "$site/_layouts/1033/SOLRAZO.EasyBox.SPCommon"
    ln -s "$root/SOLRAZOEasyBoxSPCommon/src/Layouts/Images" "$site/_layouts/Images/SOLRAZO.EasyBox.SPCommon"
    ln -s "$src/Layouts/Styles" "$site/_layouts/Styles/SOLRAZO.EasyBox.SP2010"
    cp "$src/Web.config" "$site/Web.config"
    export EASYBOX_SHAREPOINT_SITE="$site"
    host_example activate Configuration
    sed -i "s/00000000-0000-0000-0000-000000000000/$client_id/" "$site/Web.config"
    serve sharepoint 8081 "$site"
    # The first request compiles the pages and reads the client configuration.
    curl -s -m 120 -o /dev/null "http://127.0.0.1:8081/EasyPages/Error.aspx"
}

host_example() {
    mono "$root/HostExample/bin/Debug/net48/HostExample.exe" "$@"
}

test() {
    build
    database
    service_site
    sharepoint_site
    dotnet test "$root/tests/EasyBox.Tests.csproj" --no-build -nologo "$@"
}

case "$1" in
    install) install ;;
    build) build ;;
    test) shift; test "$@" ;;
    service-site) build; database; service_site ;;
    sharepoint-site) build; sharepoint_site ;;
    host-example) shift; export EASYBOX_SHAREPOINT_SITE="${EASYBOX_SHAREPOINT_SITE:-$state/sharepoint-site}"; host_example "$@" ;;
    stop) stop service 8080; stop sharepoint 8081 ;;
    *) echo "usage: $0 install|build|test|service-site|sharepoint-site|host-example ...|stop" >&2; exit 2 ;;
esac
