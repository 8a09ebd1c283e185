#!/usr/bin/env bash
# 启动：构建程序和云服务替身（stand-in），把程序的 CloudUrl 指向替身，启动两者；
# 替身的控制台留在前台，可输入 online 设备号 / offline 设备号。
set -e
cd "$(dirname "$0")/.."
url=${CLOUD_URL:-http://127.0.0.1:8080}
dotnet build src -v q
dotnet build stubs/CloudStub -v q
sed -i "s#key=\"CloudUrl\" value=\"[^\"]*\"#key=\"CloudUrl\" value=\"$url\"#" src/bin/Debug/net48/WebAPI.exe.config
mono src/bin/Debug/net48/WebAPI.exe &
trap "kill $! 2>/dev/null" EXIT
dotnet stubs/CloudStub/bin/Debug/net10.0/CloudStub.dll --urls "$url"
