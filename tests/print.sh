# Builds PrintCLI, prints two images on "FK80 Printer" and checks the PDF that cups-pdf keeps in ~/PDF.
cd "$(dirname "$0")/.."
dotnet build -v q src/SolnoDor.App/PrintCLI_Piped/PrintCLI.csproj || exit 1
rm -rf ~/PDF/*
mono src/SolnoDor.App/PrintCLI_Piped/bin/Debug/net48/PrintCLI.exe 58 80 0,0,0,0 1 tests/a.png tests/b.png
for i in $(seq 60); do info=$(pdfinfo ~/PDF/*.pdf 2>/dev/null) && break; sleep 1; done
echo "$info"
if echo "$info" | grep -q '^Pages: *2$' && echo "$info" | grep -q '^Page size: *226 x 164 pts'; then
  echo '1 passed, 0 failed'
else
  echo '0 passed, 1 failed'; exit 1
fi
