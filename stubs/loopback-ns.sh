# Source it (bash) with ns=NAME set, as root: makes the network namespace NAME that has only loopback, where this
# machine's name and logger-host.example (the server the Client window asks) are 127.0.0.1. Commands run in it
# with `ip netns exec "$ns" …`, so that nothing the program or the tests send leaves loopback.
if [ ! -e "/run/netns/$ns" ]; then
    ip netns add "$ns"
    ip netns exec "$ns" ip link set lo up
fi
mkdir -p "/etc/netns/$ns"
echo "127.0.0.1 localhost $(hostname) logger-host.example" > "/etc/netns/$ns/hosts"
