#!/usr/bin/env bash
# Makes, in the current folder, a test root and a code-signing certificate issued by it; puts the
# certificate into the signtool stand-in's store, has Mono trust the root (with an empty CRL, so that
# the revocation check passes) and prints the certificate's SHA-1 thumbprint.
set -eu
openssl req -x509 -newkey rsa:2048 -nodes -keyout root.key -out root.pem -days 30 -subj "/CN=EvtaNex Test Root" \
  -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
openssl req -newkey rsa:2048 -nodes -keyout signer.key -out signer.csr -subj "/CN=EvtaNex Test Signer" 2>/dev/null
printf 'keyUsage=critical,digitalSignature\nextendedKeyUsage=codeSigning\n' > signer.ext
openssl x509 -req -in signer.csr -CA root.pem -CAkey root.key -CAcreateserial -days 30 -extfile signer.ext -out signer.pem 2>/dev/null
mkdir -p "$HOME/.signtool/My"
openssl pkcs12 -export -in signer.pem -inkey signer.key -out "$HOME/.signtool/My/signer.pfx" -passout pass:
printf '[ca]\ndefault_ca=ca\ndatabase=index.txt\ncrlnumber=crlnumber\ndefault_md=sha256\ndefault_crl_days=30\ncrl_extensions=crl\n[crl]\nauthorityKeyIdentifier=keyid:always\n' > ca.cnf
touch index.txt && echo 01 > crlnumber
openssl ca -config ca.cnf -gencrl -keyfile root.key -cert root.pem -out root.crl.pem 2>/dev/null
openssl x509 -in root.pem -outform der -out root.cer
openssl crl -in root.crl.pem -outform der -out root.crl
certmgr -add -c Trust root.cer >/dev/null
certmgr -add -crl CA root.crl >/dev/null
openssl x509 -in signer.pem -noout -fingerprint -sha1 | sed 's/.*=//; s/://g'
