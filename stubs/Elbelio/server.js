// Stand-in for the Elbelio REST API (010's Elbelio.Api.Client.ElbelioAPIClient over 016's ElbelioAPI),
// on 127.0.0.1. Only the calls the program's sign-in, ping, Forgot password and address and company boxes
// make: Authorize (PKCE challenge, issues an authentication code), RefreshTokenAuth (checks code, verifier,
// client secret and account, issues refresh and access tokens), AccessTokenAuth (new access token for a
// known refresh token), Ping and AuthenticatedPing (count of pings; a bearer token, where sent, must be one
// it issued), PasswordResetRequest (checks code, verifier and account, issues a reset code), and, for a
// valid bearer token, the search-as-you-type GetAddressAutocomplete and GetCompanyAutocomplete (the
// addresses and companies in which each typed word begins a word) and GetCompanyDetails (by NZBN).
// Its clients, accounts, port, addresses and companies (their addresses by place in the addresses) are in
// config.json beside it. A user it lists must give its password;
// the account's other users are those the program made in the account's database, which this stand-in
// can't see: it signs them in, and the program's own login (BRCompany.Login) checks their stored hash.
'use strict';
const http = require('http');
const crypto = require('crypto');
const config = require('./config.json');

const codes = new Map();          // authentication code -> { clientId, challenge }
const refreshTokens = new Map();  // refresh token -> { clientId, account, expires }
const accessTokens = new Map();   // access token -> expires
const resets = new Map();         // password reset code -> { account, username, expires }
let pings = 0;

function token() { return crypto.randomBytes(24).toString('hex'); }
function minutes(n) { return new Date(Date.now() + n * 60000); }

// Errors go back as the API's DTOResult wrapping a DTOError, with the status in both.
function fail(res, status, message) {
  const error = { Message: message, StatusCode: status, Payload: null };
  send(res, status, { EntityDataJson: JSON.stringify(error) });
}
function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}
function parse(req, text) {
  if ((req.headers['content-type'] || '').startsWith('application/x-www-form-urlencoded')) {
    return Object.fromEntries(new URLSearchParams(text));
  }
  return text ? JSON.parse(text) : {};
}
function bearerValid(req) {
  const header = req.headers['authorization'];
  if (!header) return null;
  const expires = accessTokens.get(header.replace(/^Bearer /, ''));
  return !!expires && expires > new Date();
}

// An address as the API gives it (DTOAddress), with its one-line form.
function address(a) {
  return Object.assign({ formatted: a.street_number + ' ' + a.street + ', ' + a.locality + ', ' + a.city + ' ' + a.postcode }, a);
}
// The entries of list whose text (of text(entry)) has a word beginning with each word of query.
function matching(list, query, text) {
  const typed = (query || '').toLowerCase().split(/[\s,]+/).filter(w => w);
  return list.filter(entry => {
    const words = text(entry).toLowerCase().split(/[\s,]+/);
    return typed.length > 0 && typed.every(t => words.some(w => w.startsWith(t)));
  });
}

function issueAccess(clientId, account, refresh) {
  const access = token();
  const accessExpires = minutes(config.accessTokenMinutes);
  accessTokens.set(access, accessExpires);
  return { isAuthenticated: true, accessToken: access, tokenExpirationUtc: accessExpires.toISOString(), refreshToken: refresh };
}

const routes = {
  'POST Authorize': (req, res, body) => {
    if (!(body.clientId in config.clients)) return fail(res, 403, 'Unknown client');
    if (body.codeChallengeMethod !== 'S256' || !body.codeChallenge) return fail(res, 400, 'S256 code challenge required');
    const code = token();
    codes.set(code, { clientId: body.clientId, challenge: body.codeChallenge });
    send(res, 200, { authenticationCode: code });
  },
  'POST RefreshTokenAuth': (req, res, body) => {
    const issued = codes.get(body.authenticationCode);
    codes.delete(body.authenticationCode);
    if (!issued || issued.clientId !== body.clientId) return fail(res, 403, 'Unknown authentication code');
    if (config.clients[body.clientId] !== body.clientSecret) return fail(res, 403, 'Wrong client secret');
    const verifier = crypto.createHash('sha256').update(body.codeVerifier || '', 'utf8').digest('base64');
    if (verifier !== issued.challenge) return fail(res, 403, 'Code verifier does not match the challenge');
    const account = config.accounts.find(a =>
      a.customerNumber === body.customerNumber || (a.customerAccountKey && a.customerAccountKey === body.customerAccountKey));
    if (!account || !body.username || (account.username === body.username && account.password !== body.password)) {
      return fail(res, 403, 'Credentials failed');
    }
    const refresh = token();
    const refreshExpires = minutes(config.refreshTokenDays * 1440);
    refreshTokens.set(refresh, { clientId: body.clientId, account, expires: refreshExpires });
    send(res, 200, Object.assign(issueAccess(body.clientId, account, refresh), { refreshTokenExpirationUtc: refreshExpires.toISOString() }));
  },
  'POST AccessTokenAuth': (req, res, body) => {
    const grant = refreshTokens.get(body.refreshToken);
    if (!grant || grant.expires <= new Date() || grant.clientId !== body.clientId || config.clients[body.clientId] !== body.clientSecret) {
      return send(res, 400, { error: 'invalid_grant' });
    }
    send(res, 200, issueAccess(grant.clientId, grant.account, body.refreshToken));
  },
  // Anonymous, like the sign-in: a fresh challenge's code and verifier, and the account's number. The
  // account's user gets a reset code, kept for the run (the stand-in sends no mail; it logs the code).
  'POST PasswordResetRequest': (req, res, body) => {
    const issued = codes.get(body.authenticationCode);
    codes.delete(body.authenticationCode);
    if (!issued || issued.clientId !== body.clientId) return fail(res, 403, 'Unknown authentication code');
    const verifier = crypto.createHash('sha256').update(body.codeVerifier || '', 'utf8').digest('base64');
    if (verifier !== issued.challenge) return fail(res, 403, 'Code verifier does not match the challenge');
    const account = config.accounts.find(a => a.customerNumber === body.customerNumber);
    if (!account) return fail(res, 404, 'Unknown account ' + body.customerNumber);
    if (!body.username) return fail(res, 400, 'A username is required');
    const resetCode = token();
    resets.set(resetCode, { account: account.customerNumber, username: body.username, expires: minutes(config.resetCodeMinutes) });
    console.log('Password reset requested for ' + body.username + ' of account ' + account.customerNumber + ': code ' + resetCode);
    res.writeHead(200, { 'Content-Length': 0 });
    res.end();
  },
  'GET Ping': (req, res) => {
    if (bearerValid(req) === false) return fail(res, 401, 'Access token not valid');
    send(res, 200, ++pings);
  },
  'GET AuthenticatedPing': (req, res) => {
    if (!bearerValid(req)) return fail(res, 401, 'Access token not valid');
    send(res, 200, ++pings);
  },
  'GET GetAddressAutocomplete': (req, res, body, query) => {
    if (!bearerValid(req)) return fail(res, 401, 'Access token not valid');
    send(res, 200, matching(config.addresses.map(address), query.get('query'), a => a.formatted));
  },
  'GET GetCompanyAutocomplete': (req, res, body, query) => {
    if (!bearerValid(req)) return fail(res, 401, 'Access token not valid');
    send(res, 200, matching(config.companies, query.get('query'), c => c.name).map(c => ({ id: c.id, name: c.name, nzbn: c.nzbn })));
  },
  'GET GetCompanyDetails': (req, res, body, query, nzbn) => {
    if (!bearerValid(req)) return fail(res, 401, 'Access token not valid');
    const company = config.companies.find(c => c.nzbn === nzbn);
    if (!company) return fail(res, 404, 'No company with NZBN ' + nzbn);
    send(res, 200, Object.assign({}, company, {
      physicalAddress: address(config.addresses[company.physicalAddress]), postalAddress: address(config.addresses[company.postalAddress]) }));
  }
};

http.createServer((req, res) => {
  let text = '';
  req.on('data', chunk => text += chunk);
  req.on('end', () => {
    const url = new URL('http://127.0.0.1' + req.url);
    // An operation's name, then its route's one parameter, if any (GetCompanyDetails/{nzbn}).
    const [name, param] = (url.pathname.startsWith(config.basePath) ? url.pathname.substring(config.basePath.length) : '').split('/');
    const route = routes[req.method + ' ' + name];
    if (!route) return fail(res, 404, 'No such operation');
    try { route(req, res, parse(req, text), url.searchParams, param && decodeURIComponent(param)); }
    catch (e) { fail(res, 400, e.message); }
  });
}).listen(config.port, '127.0.0.1');
