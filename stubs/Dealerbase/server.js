// Stand-in for the Dealerbase listing API that 010's DealerbaseApiClientEx (ListingAgentDealerbase) calls, on
// 127.0.0.1. Its sign-in, POST oauth/token (form fields; the password grant for the users in config.json, with a
// client id and secret of config.json's clients, and the refresh_token grant), and under api/v1 the vehicles of
// the signed-in user: GET vehicles/compact (paged: PageNumber, PageSize) lists them, POST vehicles adds or replaces
// one by its StockNumber, DELETE vehicles/{stockNumber} removes it. Requests carry "Bearer <access token>" as
// Authorization. Tokens and vehicles live in memory for the run.
'use strict';
const http = require('http');
const crypto = require('crypto');
const querystring = require('querystring');
const config = require('./config.json');

const accessTokens = new Map();   // access token -> { user, expires }
const refreshTokens = new Map();  // refresh token -> { user, clientId }
const vehicles = new Map();       // user -> Map(stock number -> vehicle)

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}

function issue(res, user, clientId) {
  const access = crypto.randomBytes(24).toString('hex');
  const refresh = crypto.randomBytes(24).toString('hex');
  accessTokens.set(access, { user, expires: Date.now() + config.accessTokenSeconds * 1000 });
  refreshTokens.set(refresh, { user, clientId });
  send(res, 200, { access_token: access, refresh_token: refresh, expires_in: config.accessTokenSeconds, token_type: 'bearer' });
}

function token(res, form) {
  const clientId = form.client_id || '';
  if (!(clientId in config.clients) || config.clients[clientId] !== (form.client_secret || '')) {
    return send(res, 400, { error: 'invalid_client', error_description: 'The client is not known.' });
  }
  if (form.grant_type === 'password') {
    const user = config.users[form.username || ''];
    if (!user || user.password !== form.password) {
      return send(res, 400, { error: 'invalid_grant', error_description: 'The user name or password is incorrect.' });
    }
    return issue(res, form.username, clientId);
  }
  if (form.grant_type === 'refresh_token') {
    const grant = refreshTokens.get(form.refresh_token || '');
    if (!grant || grant.clientId !== clientId) return send(res, 400, { error: 'invalid_grant', error_description: 'The refresh token is not valid.' });
    refreshTokens.delete(form.refresh_token);
    return issue(res, grant.user, clientId);
  }
  send(res, 400, { error: 'unsupported_grant_type', error_description: 'The grant type is not supported.' });
}

function api(req, res, parts, url, body) {
  const auth = (req.headers['authorization'] || '').replace(/^Bearer\s+/i, '');
  const grant = accessTokens.get(auth);
  if (!grant || grant.expires <= Date.now()) return send(res, 401, { Message: 'Authorization has been denied for this request.' });
  if (!vehicles.has(grant.user)) vehicles.set(grant.user, new Map());
  const mine = vehicles.get(grant.user);
  if (req.method === 'GET' && parts.length === 2 && parts[0] === 'vehicles' && parts[1] === 'compact') {
    const pageSize = Math.max(1, Number(url.searchParams.get('PageSize')) || 20);
    const pageNumber = Math.max(1, Number(url.searchParams.get('PageNumber')) || 1);
    const all = Array.from(mine.values());
    const items = all.slice((pageNumber - 1) * pageSize, pageNumber * pageSize)
      .map(v => ({ Id: v.Id, StockNumber: v.StockNumber, Status: v.Status }));
    return send(res, 200, { Items: items, PageNumber: pageNumber, PageSize: pageSize, TotalItems: all.length, TotalPages: Math.max(1, Math.ceil(all.length / pageSize)) });
  }
  if (req.method === 'POST' && parts.length === 1 && parts[0] === 'vehicles') {
    let vehicle;
    try { vehicle = JSON.parse(body || '{}'); } catch (e) { return send(res, 400, { Message: 'The request body is not JSON.' }); }
    if (!vehicle.StockNumber) return send(res, 400, { Message: 'StockNumber is required.' });
    const stored = Object.assign({}, vehicle, { Id: (mine.get(String(vehicle.StockNumber)) || {}).Id || crypto.randomBytes(8).toString('hex'), Status: 'Active' });
    mine.set(String(vehicle.StockNumber), stored);
    return send(res, 200, stored);
  }
  if (req.method === 'DELETE' && parts.length === 2 && parts[0] === 'vehicles') {
    if (!mine.delete(decodeURIComponent(parts[1]))) return send(res, 404, { Message: 'No such vehicle.' });
    res.writeHead(204);
    return res.end();
  }
  send(res, 404, { Message: 'No such operation' });
}

http.createServer((req, res) => {
  let body = '';
  req.on('data', chunk => { body += chunk; });
  req.on('end', () => {
    const url = new URL(req.url, 'http://127.0.0.1');
    const parts = url.pathname.split('/').filter(Boolean);
    if (req.method === 'POST' && parts.length === 2 && parts[0] === 'oauth' && parts[1] === 'token') {
      return token(res, querystring.parse(body));
    }
    if (parts[0] === 'api' && parts[1] === 'v1') return api(req, res, parts.slice(2), url, body);
    send(res, 404, { Message: 'No such operation' });
  });
}).listen(config.port, '127.0.0.1', () => console.log('Dealerbase stand-in on 127.0.0.1:' + config.port));
