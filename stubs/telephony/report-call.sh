#!/bin/bash
# Stand-in for the telephony service: reports one finished call to the CRM's call handler
# (~/Products/CRM/HttpHandlers/telephony.ashx), as the service does when a call ends.
# Usage: report-call.sh NUMBER [in|out] [DURATION_SECONDS] [answered|missed]
# Site: TELEPHONY_SITE (URL or port; default http://127.0.0.1:8080).
set -e
if [ -z "$1" ]; then
    echo "usage: $0 NUMBER [in|out] [DURATION_SECONDS] [answered|missed]" >&2
    exit 2
fi
SITE="${TELEPHONY_SITE:-http://127.0.0.1:8080}"
case "$SITE" in
    *[!0-9]*) ;;
    *) SITE="http://127.0.0.1:$SITE" ;;
esac
ANSWERED=true
[ "${4:-answered}" = missed ] && ANSWERED=false
curl -sS -f --data-urlencode "number=$1" --data-urlencode "direction=${2:-in}" \
    --data-urlencode "duration=${3:-0}" --data-urlencode "answered=$ANSWERED" \
    "${SITE%/}/Products/CRM/HttpHandlers/telephony.ashx"
echo
