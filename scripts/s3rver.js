// Runs the npm package s3rver for scripts/s3.sh: node scripts/s3rver.js PORT DIRECTORY BUCKET (on 127.0.0.1 only).
// The AWS SDKs send object bodies in the signed "aws-chunked" encoding (x-amz-content-sha256: STREAMING-...), which s3rver 3.7
// checks the signature of but stores as it comes; a first middleware hands s3rver the decoded bytes instead.
'use strict';
const path = require('path');
const { Readable } = require('stream');
const S3rver = require(path.join(__dirname, '..', '.services', 'node_modules', 's3rver'));
const [port, directory, bucket] = process.argv.slice(2);

// "<hex size>[;chunk-signature=...]\r\n<data>\r\n" ... "0[;...]\r\n[trailing headers]\r\n"
function decode(body) {
  const parts = [];
  for (let at = 0; at < body.length; ) {
    const eol = body.indexOf('\r\n', at);
    const size = parseInt(body.toString('latin1', at, eol).split(';')[0], 16);
    if (!(size > 0)) break;
    parts.push(body.subarray(eol + 2, eol + 2 + size));
    at = eol + 2 + size + 2;
  }
  return Buffer.concat(parts);
}

const server = new S3rver({ address: '127.0.0.1', port: Number(port), directory, silent: true, configureBuckets: [{ name: bucket }] });
server.middleware.unshift(async (ctx, next) => {
  if (/^STREAMING-/.test(ctx.get('x-amz-content-sha256'))) {
    const chunks = [];
    for await (const chunk of ctx.req) chunks.push(chunk);
    // the object handlers read ctx.req; ctx.request (headers, signature check) keeps the original request
    ctx.req = Readable.from([decode(Buffer.concat(chunks))]);
  }
  await next();
});
server.run().then(() => console.log(`s3rver listening on 127.0.0.1:${port}`), err => { console.error(err); process.exit(1); });
