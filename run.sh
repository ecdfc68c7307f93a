#!/usr/bin/env bash
# As root: installs what the page needs, starts MariaDB, loads the schema, builds, and serves
# http://localhost:8080/addRedeemManagement.aspx until stopped. "bash run.sh test" runs the tests instead, then stops.
set -e
cd "$(dirname "$0")"
src=$(pwd)/src
[ $(command -v fastcgi-mono-server4 nginx mysqld_safe curl | wc -l) = 4 ] || {
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx mariadb-server curl
}
stop() {
    kill $fcgi 2>/dev/null || true
    nginx -c /tmp/redeem-nginx.conf -s stop 2>/dev/null || true
    [ -z "$ownDB" ] || mysqladmin shutdown
}
trap stop EXIT
if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    mysqld_safe >/dev/null 2>&1 &
    ownDB=1
    until mysqladmin ping >/dev/null 2>&1; do sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS redeem; CREATE USER IF NOT EXISTS 'redeem'@'localhost' IDENTIFIED BY 'redeem';
    GRANT ALL ON redeem.* TO 'redeem'@'localhost';"
mysql redeem < src/App_Data/schema.sql
dotnet build src/RedeemManagement.csproj
rm -f /tmp/redeem-fcgi.sock
fastcgi-mono-server4 --applications=/:"$src" --socket=unix:/tmp/redeem-fcgi.sock &
fcgi=$!
cat > /tmp/redeem-nginx.conf <<CONF
user root;
pid /tmp/redeem-nginx.pid;
events {}
http {
    server {
        listen 8080;
        root $src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass unix:/tmp/redeem-fcgi.sock;
        }
    }
}
CONF
nginx -c /tmp/redeem-nginx.conf
curl -sf --retry 60 --retry-connrefused --retry-delay 2 -o /dev/null http://localhost:8080/addRedeemManagement.aspx
if [ "$1" = test ]; then
    dotnet test tests
else
    echo "Serving http://localhost:8080/addRedeemManagement.aspx; Ctrl-C stops."
    wait $fcgi
fi
