// Stand-in for the PribeLia listing web API that 018's PribeLia.Sdk.PribeLiaClient calls, on 127.0.0.1.
// Only the client's calls: POST token (password and refresh_token grants, for the clients and dealer
// logins in config.json), GET dealers/{code}, GET dealers/{code}/vehicles, PUT dealers/{code}/vehicles/{stockNo}
// (adds or removes a product on that listing, creating the listing on first add) and POST purchase
// (kept against the dealer). Requests carry the raw access token as Authorization; a token is good
// for its own dealer only. Listings and purchases live in memory for the run.
'use strict';
const http = require('http');
const crypto = require('crypto');
const config = require('./config.json');

const accessTokens = new Map();   // access token -> { dealer, expires }
const refreshTokens = new Map();  // refresh token -> { dealer, clientId }
const listings = new Map();       // dealer code -> Map(stock number -> vehicle)
const purchases = new Map();      // dealer code -> [purchase]
let nextId = 1;

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}

function issue(res, dealer, clientId) {
  const access = crypto.randomBytes(24).toString('hex');
  const refresh = crypto.randomBytes(24).toString('hex');
  const expires = new Date(Date.now() + config.accessTokenMinutes * 60000);
  accessTokens.set(access, { dealer, expires });
  refreshTokens.set(refresh, { dealer, clientId });
  send(res, 200, { access_token: access, refresh_token: refresh, ExpiryDate: expires.toISOString() });
}

function token(res, form) {
  if (config.clients[form.client_id] !== form.client_secret) return send(res, 401, { error: 'invalid_client' });
  if (form.grant_type === 'password') {
    const dealer = config.dealers[form.username];
    if (!dealer || dealer.password !== form.password) return send(res, 400, { error: 'invalid_grant' });
    return issue(res, form.username, form.client_id);
  }
  if (form.grant_type === 'refresh_token') {
    const grant = refreshTokens.get(form.refresh_token);
    if (!grant || grant.clientId !== form.client_id) return send(res, 400, { error: 'invalid_grant' });
    refreshTokens.delete(form.refresh_token);
    return issue(res, grant.dealer, form.client_id);
  }
  send(res, 400, { error: 'unsupported_grant_type' });
}

function dealerListings(dealer) {
  if (!listings.has(dealer)) listings.set(dealer, new Map());
  return listings.get(dealer);
}

function api(req, res, parts, form) {
  const grant = accessTokens.get(req.headers['authorization'] || '');
  if (!grant || grant.expires <= new Date()) return send(res, 401, { Message: 'Authorization has been denied for this request.' });
  if (req.method === 'POST' && parts.length === 1 && parts[0] === 'purchase') {
    if (form.ClientCode !== grant.dealer) return send(res, 403, { Message: 'Not your dealership' });
    const purchase = { ProductCode: form.ProductCode, PackageLength: form.PackageLength, Quantity: Number(form.Quantity) };
    if (!purchases.has(grant.dealer)) purchases.set(grant.dealer, []);
    purchases.get(grant.dealer).push(purchase);
    return send(res, 200, purchase);
  }
  if (parts[0] !== 'dealers' || parts.length < 2) return send(res, 404, { Message: 'No such operation' });
  if (parts[1] !== grant.dealer) return send(res, 403, { Message: 'Not your dealership' });
  const dealer = config.dealers[grant.dealer];
  if (req.method === 'GET' && parts.length === 2) {
    return send(res, 200, { DealerCode: grant.dealer, Name: dealer.name, Purchases: purchases.get(grant.dealer) || [] });
  }
  if (req.method === 'GET' && parts.length === 3 && parts[2] === 'vehicles') {
    return send(res, 200, Array.from(dealerListings(grant.dealer).values()));
  }
  if (req.method === 'PUT' && parts.length === 4 && parts[2] === 'vehicles') {
    if (!config.products.includes(form.VehicleProduct)) return send(res, 400, { Message: 'Unknown product' });
    const vehicles = dealerListings(grant.dealer);
    let vehicle = vehicles.get(parts[3]);
    if (form.ActionType === 'Add') {
      if (!vehicle) {
        vehicle = { Id: nextId++, StockNumber: parts[3], Products: [], DateAdded: { Timestamp: new Date().toISOString() } };
        vehicles.set(parts[3], vehicle);
      }
      if (!vehicle.Products.includes(form.VehicleProduct)) vehicle.Products.push(form.VehicleProduct);
    } else if (form.ActionType === 'Remove') {
      if (!vehicle) return send(res, 404, { Message: 'No listing for stock number ' + parts[3] });
      vehicle.Products = vehicle.Products.filter(p => p !== form.VehicleProduct);
    } else {
      return send(res, 400, { Message: 'Unknown action' });
    }
    return send(res, 200, vehicle);
  }
  send(res, 404, { Message: 'No such operation' });
}

http.createServer((req, res) => {
  let text = '';
  req.on('data', chunk => text += chunk);
  req.on('end', () => {
    const url = new URL('http://127.0.0.1' + req.url);
    // The body is application/x-www-form-urlencoded: names and values are URL-decoded.
    const form = Object.fromEntries(new URLSearchParams(text));
    if (req.method === 'POST' && url.pathname === '/token') return token(res, form);
    if (url.pathname.startsWith(config.apiPath)) {
      return api(req, res, url.pathname.substring(config.apiPath.length).split('/').filter(p => p).map(decodeURIComponent), form);
    }
    send(res, 404, { Message: 'No such operation' });
  });
}).listen(config.port, '127.0.0.1');
