// Stand-in for the Photo360 web API that 017's Photo360.Api.Sdk.v1.Photo360Client calls (010's
// BRDealerzone uploads and removes vehicle 360 photos through it), on 127.0.0.1. Only the client's
// calls: POST Token (login of a client and account in config.json, gives a refresh token; with the
// client and a refresh token in place of the account, gives an access token), POST of a file (kept,
// with a new file reference; the upload address is whatever path the client posts to), GET
// files/{ref} (the kept bytes back) and DELETE {path}/{ref}. Files live in memory for the run; the
// file addresses are public, every other call but Token needs a bearer token it issued.
'use strict';
const http = require('http');
const crypto = require('crypto');
const config = require('./config.json');

const refreshTokens = new Map();  // refresh token -> client id
const accessTokens = new Map();   // access token -> expires
const files = new Map();          // file reference -> { name, bytes, type }

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}
function base(req) { return 'http://' + req.headers.host + '/'; }

http.createServer((req, res) => {
  let text = '';
  req.on('data', chunk => text += chunk);
  req.on('end', () => {
    const url = new URL('http://127.0.0.1' + req.url);
    const path = url.pathname.substring(1);
    if (path === 'Token' && req.method === 'POST' && !JSON.parse(text || '{}').RefreshToken) {
      const login = JSON.parse(text || '{}');
      const account = config.accounts[login.Username];
      if (config.clients[login.ClientId] !== login.ClientSecret || !account || account.password !== login.Password) {
        return send(res, 401, { IsAuthenticated: false });
      }
      const refresh = crypto.randomBytes(24).toString('hex');
      refreshTokens.set(refresh, login.ClientId);
      return send(res, 200, { IsAuthenticated: true, RefreshToken: refresh });
    }
    if (path === 'Token' && req.method === 'POST') {
      const q = JSON.parse(text);
      if (config.clients[q.ClientId] !== q.ClientSecret || refreshTokens.get(q.RefreshToken) !== q.ClientId) {
        return send(res, 401, { IsAuthenticated: false });
      }
      const access = crypto.randomBytes(24).toString('hex');
      const expires = new Date(Date.now() + config.accessTokenMinutes * 60000);
      accessTokens.set(access, expires);
      return send(res, 200, { IsAuthenticated: true, TokenData: access, ExpiryDateUtc: expires.toISOString() });
    }
    if (req.method === 'GET' && path.startsWith('files/')) {
      const file = files.get(path.substring(6));
      if (!file) return send(res, 404, { Message: 'Unknown file' });
      res.writeHead(200, { 'Content-Type': 'application/octet-stream', 'Content-Length': file.bytes.length });
      return res.end(file.bytes);
    }
    const expires = accessTokens.get((req.headers['authorization'] || '').replace(/^Bearer /, ''));
    if (!expires || expires <= new Date()) return send(res, 401, { Message: 'Access token not valid' });
    const ref = path.split('/').pop();
    if (req.method === 'POST') {
      const file = JSON.parse(text || '{}');
      if (!file.FileBytes) return send(res, 400, { Message: 'No file' });
      const fileRef = crypto.randomUUID();
      files.set(fileRef, { name: file.OriginalFilename, bytes: Buffer.from(file.FileBytes, 'base64'), type: file.FileType });
      const staticUrl = base(req) + 'files/' + fileRef;
      return send(res, 200, { FileClientRef: fileRef, FriendlyUrl: staticUrl, StaticUrl: staticUrl, GenericViewerBaseUrl: base(req) + 'files/', ThumbnailUrl: staticUrl });
    }
    if (req.method === 'DELETE') {
      if (!files.delete(ref)) return send(res, 404, { Message: 'Unknown file' });
      return send(res, 200, true);
    }
    send(res, 404, { Message: 'No such operation' });
  });
}).listen(config.port, '127.0.0.1');
