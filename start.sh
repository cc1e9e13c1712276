#!/usr/bin/env bash
# Starts the site: fastcgi-mono-server4 behind nginx on 127.0.0.1:${PORT:-8080}.
# Creates the database from src/App_Data/schema.sql when it is missing. Stops with Ctrl-C.
set -e
top=$(cd "$(dirname "$0")" && pwd)
site="$top/src"
port=${PORT:-8080}
fcgi=${FCGI_PORT:-$((port + 1000))}
run="$top/.run/$port"
mkdir -p "$run/tmp" "$site/App_Data/mail" "$site/images/covers/originals" "$site/images/professionals" "$site/images/happycustomers"
[ -f "$site/App_Data/pets.db" ] || sqlite3 "$site/App_Data/pets.db" < "$site/App_Data/schema.sql"
[ -f "$site/bin/PetCare.dll" ] || dotnet build "$site/PetCare.csproj" -nologo -v q

cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $run;
  client_max_body_size 20m;
  include /etc/nginx/mime.types;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location ~ /(bin|obj|App_Data)/ { deny all; }
    location ~ \.(png|jpe?g|gif|bmp|css|js)$ { try_files \$uri =404; }
    location / {
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF

cd "$site"
export TMPDIR="$run/tmp" # pages compiled for this port only
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi > "$run/fastcgi.log" 2>&1 &
mono_pid=$!
trap 'kill $mono_pid 2>/dev/null; nginx -c "$run/nginx.conf" -s stop 2>/dev/null' EXIT INT TERM
nginx -c "$run/nginx.conf"
echo "Site on http://127.0.0.1:$port/"
wait $mono_pid
