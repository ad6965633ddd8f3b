#!/bin/sh
# Drives the served page as a browser would.
url=http://127.0.0.1:8080/WebForm1.aspx
log='C:\Inetpub\wwwroot\WebTestAspects\log.txt'
rm -f "$log"
$FASTCGI & fastcgi=$!
$WEB & web=$!
trap 'kill $fastcgi $web' EXIT
passed=0 failed=0
check() { if echo "$page" | tr -d '\r\n\t' | grep -q "$1"; then passed=$((passed+1)); else failed=$((failed+1)); echo "FAIL: $1"; fi; }
post() { page=$(curl -s $url $(echo "$page" | grep -o 'id="__[A-Z]*" value="[^"]*' | sed 's/id="\(.*\)" value="/--data-urlencode \1=/') -d "rdDelegaton=$1&Button1=Get+employees$2"); }
for i in $(seq 30); do page=$(curl -sf $url) && break; sleep 1; done
check 'value="Madrid" checked="checked".*Paris.*London'
post Madrid
check 'value="1" name="TextBox1".*Juan Garcia.*Pedro Ruiz'
post Paris '&ckbFilter=on'
check 'value="2" name="TextBox1".*<td>External</td></tr><tr><td>Sophie Bernard'
page=$(cat "$log")
check GetEmployees
echo "$passed passed, $failed failed"
[ $failed = 0 ]
