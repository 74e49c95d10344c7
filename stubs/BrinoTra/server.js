// Stand-in for the BrinoTra REST API that 010's BrinoTra.Api.Client.BrinoTraAPIClient (over 002's
// BrinoTraAPI) calls, on 127.0.0.1. Only the calls the program's sign-in and signing requests make:
// api/Login (consumer key and secret, dealership short code and account from config.json; gives a
// refresh token), api/GetAccessToken (refresh token to access token), and the signing request
// queue: api/QueueSigningRequestSend queues a request, api/QueueSigningRequestCheck tells whether it
// is queued, api/QueueSigningRequestRevoke takes it off (false for an unknown one). Every call but
// the sign-in needs a bearer token it issued; a dealership sees only its own queue.
'use strict';
const http = require('http');
const crypto = require('crypto');
const config = require('./config.json');

const refreshTokens = new Map();  // refresh token -> { clientId, dealership }
const accessTokens = new Map();   // access token -> { dealership, expires }
const queues = new Map();         // dealership -> Map(signing request id -> request type)

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}
function result(res, value) { send(res, 200, { entityData: value, responseStatusCode: 200 }); }

http.createServer((req, res) => {
  let text = '';
  req.on('data', chunk => text += chunk);
  req.on('end', () => {
    const url = new URL('http://127.0.0.1' + req.url);
    const op = req.method + ' ' + url.pathname;
    if (op === 'POST /api/Login') {
      const login = JSON.parse(text || '{}');
      const account = (config.dealerships[login.dealershipShortCode] || {})[login.username];
      if (config.clients[login.clientId] !== login.clientSecret || !account || account.password !== login.password) {
        return send(res, 401, { message: 'Authorization has been denied for this request.' });
      }
      const refresh = crypto.randomBytes(24).toString('hex');
      refreshTokens.set(refresh, { clientId: login.clientId, dealership: login.dealershipShortCode });
      return send(res, 200, { isAuthenticated: true, refreshToken: refresh });
    }
    if (op === 'POST /api/GetAccessToken') {
      const form = Object.fromEntries(new URLSearchParams(text));
      const grant = refreshTokens.get(form.refreshToken);
      if (!grant || grant.clientId !== form.clientId || config.clients[form.clientId] !== form.clientSecret) {
        return send(res, 400, { error: 'invalid refresh_token' });
      }
      const access = crypto.randomBytes(24).toString('hex');
      const expires = new Date(Date.now() + config.accessTokenMinutes * 60000);
      accessTokens.set(access, { dealership: grant.dealership, expires });
      return send(res, 200, { isAuthenticated: true, tokenData: access, expiryDateUtc: expires.toISOString() });
    }
    const grant = accessTokens.get((req.headers['authorization'] || '').replace(/^Bearer /, ''));
    if (!grant || grant.expires <= new Date()) return send(res, 401, { message: 'Authorization has been denied for this request.' });
    if (!queues.has(grant.dealership)) queues.set(grant.dealership, new Map());
    const queue = queues.get(grant.dealership);
    const id = (url.searchParams.get('signingRequestID') || '').toLowerCase();
    if (op.startsWith('POST /api/QueueSigningRequest') && !id) return send(res, 400, { message: 'signingRequestID is required' });
    switch (op) {
      case 'POST /api/QueueSigningRequestSend':
        queue.set(id, url.searchParams.get('requestType'));
        return result(res, true);
      case 'POST /api/QueueSigningRequestCheck':
        return result(res, queue.get(id) === url.searchParams.get('requestType'));
      case 'POST /api/QueueSigningRequestRevoke':
        return result(res, queue.delete(id));
    }
    send(res, 404, { message: 'No such operation' });
  });
}).listen(config.port, '127.0.0.1');
