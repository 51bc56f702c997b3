#!/usr/bin/env bash
# ./run.sh serves the site on http://127.0.0.1:8080/ until Ctrl-C; ./run.sh test runs the tests
# against it instead. Installs what is missing, builds, starts the mail server, the FastCGI
# server and nginx, and stops them when it ends.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
sudo=$([ "$(id -u)" = 0 ] || echo sudo)

missing=()
for package in mono-devel mono-fastcgi-server4 nginx-light python3-aiosmtpd; do
    dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
    $sudo apt-get update -qq
    $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}"
fi

dotnet build src -c Release -nologo -v q

run=$(mktemp -d)
chmod 755 "$run"
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT

# Mails over 100000 bytes are refused; in tests, mails go into a maildir instead of the output.
mailer=()
[ "${1:-}" = test ] && mailer=(-c aiosmtpd.handlers.Mailbox "$run/mail")
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -s 100000 "${mailer[@]}" &
MONO_TRACE_LISTENER=Console.Error fastcgi-mono-server4 /applications=/:"$root/src/" /socket=tcp:127.0.0.1:9000 &
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:8080;
        root $root/src;
        location / { index Default.aspx; fastcgi_index Default.aspx; fastcgi_pass 127.0.0.1:9000; include /etc/nginx/fastcgi_params; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_param PATH_INFO ""; }
    }
}
CONF
/usr/sbin/nginx -p "$run" -e stderr -c "$run/nginx.conf" &

# The first request compiles the pages, which takes a while.
for _ in $(seq 120); do
    /usr/bin/python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1:8080/')" 2>/dev/null && break
    sleep 1
done

if [ "${1:-}" = test ]; then
    MAILDIR="$run/mail" dotnet test tests
else
    echo "Serving http://127.0.0.1:8080/ (Ctrl-C stops it)"
    wait
fi
