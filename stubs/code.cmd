#!/bin/sh
# Stand-in for VS Code's code.cmd, which ProcessCaller.CallVSCodeEditor starts from <home>/Games/com.mojang/vscode/bin/.
# It opens nothing: it says what it was asked to open, on its output and in /tmp/behavior-manager-stubs.log.
echo "code.cmd stand-in asked to open: $*" | tee -a /tmp/behavior-manager-stubs.log
