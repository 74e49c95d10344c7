// Stand-in for the DorsaFen finance API that 003's DorsaFenClient calls for 010's BRDealbuilder, on 127.0.0.1 (the
// program's address for it is the DorsaFen extension row's FinSupFinCentralApiUrl, http://127.0.0.1:10112/api/v1/).
// POST Token {ClientId, ClientSecret, RefreshToken} gives an access token to a client of config.json that presents one
// of its refresh tokens; with "Bearer <access token>": POST Applications/Application keeps a new pre-filled
// application (the quick finance form's and the sale's submission) and answers its id and address; GET
// Applications/{id}/WithdrawReasons lists the reasons an open application can be withdrawn with (none once it is
// withdrawn); POST Applications/{id}/Withdraw withdraws it with one of them (and the details the reason asks for);
// GET Applications/{id} answers a kept application. Applications live in memory for the run.
'use strict';
const http = require('http');
const crypto = require('crypto');
const config = require('./config.json');

const accessTokens = new Map();  // access token -> { clientId, expires }
const applications = new Map();  // application id -> { clientId, application, status, withdrawal }

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}

function fail(res, status, message) {
  send(res, status, { IsSuccess: false, Message: message });
}

function token(res, request) {
  const clientId = request.ClientId || '';
  const client = config.clients[clientId];
  if (!client || client.secret !== request.ClientSecret || !client.refreshTokens.includes(request.RefreshToken)) {
    return send(res, 401, { IsAuthenticated: false, TokenData: null, ExpiryDateUtc: new Date().toISOString() });
  }
  const access = crypto.randomBytes(24).toString('hex');
  const expires = Date.now() + config.accessTokenSeconds * 1000;
  accessTokens.set(access, { clientId, expires });
  send(res, 200, { IsAuthenticated: true, TokenData: access, ExpiryDateUtc: new Date(expires).toISOString() });
}

function applicationResult(url, id) {
  return { ApplicationId: id, FinAppUrl: `${url.origin}/app/applications/${id}` };
}

function api(req, res, url, parts, body) {
  const grant = accessTokens.get((req.headers['authorization'] || '').replace(/^Bearer\s+/i, ''));
  if (!grant || grant.expires <= Date.now()) return fail(res, 401, 'Authorization has been denied for this request.');
  if (req.method === 'POST' && parts.length === 2 && parts[1] === 'Application') {
    const application = JSON.parse(body || 'null');
    if (!application || !application.CustomerDetail) return fail(res, 400, 'The application needs its customer details.');
    const id = crypto.randomUUID();
    applications.set(id, { clientId: grant.clientId, application, status: 'New', withdrawal: null });
    console.log(`application ${id} for sale ${application.ExternalUniqueId}: ${application.CustomerDetail.FirstName || ''} ${application.CustomerDetail.LastName || ''}, amount ${application.TotalAmountRequested}`);
    return send(res, 200, applicationResult(url, id));
  }
  const kept = parts.length >= 2 ? applications.get(parts[1].toLowerCase()) : undefined;
  if (!kept || kept.clientId !== grant.clientId) return fail(res, 404, 'The application was not found.');
  const id = parts[1].toLowerCase();
  if (req.method === 'GET' && parts.length === 2) {
    return send(res, 200, Object.assign({ ApplicationId: id, ApplicationStatus: kept.status, Withdrawal: kept.withdrawal }, kept.application));
  }
  if (req.method === 'GET' && parts.length === 3 && parts[2] === 'WithdrawReasons') {
    return send(res, 200, kept.status === 'Withdrawn' ? [] : config.withdrawReasons);
  }
  if (req.method === 'POST' && parts.length === 3 && parts[2] === 'Withdraw') {
    const request = JSON.parse(body || '{}') || {};
    const reason = config.withdrawReasons.find(r => r.Reason === request.Reason);
    if (kept.status === 'Withdrawn') return fail(res, 409, 'The application is already withdrawn.');
    if (!reason) return fail(res, 400, 'The withdraw reason is not one of the supported reasons.');
    if (reason.RequiresOtherReason && !(request.ReasonOther || '').trim()) return fail(res, 400, 'The withdraw reason needs its details.');
    kept.status = 'Withdrawn';
    kept.withdrawal = { Reason: reason.Reason, ReasonOther: request.ReasonOther || '', Date: new Date().toISOString() };
    console.log(`application ${id} withdrawn: ${reason.Reason}`);
    return send(res, 200, applicationResult(url, id));
  }
  fail(res, 404, 'No such method.');
}

http.createServer((req, res) => {
  let body = '';
  req.on('data', chunk => { body += chunk; });
  req.on('end', () => {
    const url = new URL(req.url, `http://${req.headers.host || '127.0.0.1'}`);
    const parts = url.pathname.replace(/^\/api\/v1\//, '').split('/').filter(Boolean);
    try {
      if (req.method === 'POST' && parts.length === 1 && parts[0] === 'Token') return token(res, JSON.parse(body || '{}') || {});
      if (parts[0] === 'Applications') return api(req, res, url, parts, body);
      fail(res, 404, 'No such method.');
    } catch (e) {
      fail(res, 400, e.message);
    }
  });
}).listen(config.port, '127.0.0.1', () => console.log(`DorsaFen stand-in on 127.0.0.1:${config.port}`));
