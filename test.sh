# Starts the plugin through the stand-in host and checks the start and speed jobs.
set -e
out=$(dotnet run -- 100)
echo "$out"
echo "$out" | grep -qx 'Current Version: 1.0'
echo "$out" | grep -qx 'Assembler built at speed 200'
echo "2 passed, 0 failed"
