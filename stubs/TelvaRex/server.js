// Stand-in for the TelvaRex review service, on 127.0.0.1: the API of 001's TelvaRex.Api.Sdk.v1.TelvaRexClient
// (under /api/v1/) and the public rating look-up of 010's BRTelvaRex.GetDealershipRatingPublic (under
// /api/business/). Only the calls these make: POST Token (login of a client and account in config.json,
// gives a refresh token), POST Token/GetAccessToken, DealershipEnabled / DealershipPremium /
// DealershipDisallowedProducts (from the dealerships of config.json), CreateSurvey and
// CreateDidNotPurchaseSurvey (kept, for an enabled dealership only; the message is the new survey id),
// GetSurvey, CompleteSurvey (the customer's answers, kept once), and the public rating of a dealership:
// review count, overall rating and would-recommend percentage computed from its completed surveys.
// Surveys live in memory for the run; the API calls need a bearer token it issued.
'use strict';
const http = require('http');
const crypto = require('crypto');
const config = require('./config.json');

const refreshTokens = new Map();  // refresh token -> client id
const accessTokens = new Map();   // access token -> expires
const surveys = new Map();        // survey id -> { survey, dealership, answers }

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}
function dealership(ftpUsername, code) {
  return config.dealerships.find(d => d.ftpUsername === ftpUsername && d.dealershipCode === code);
}
function result(res, success, message) { send(res, 200, { Success: success, Message: message }); }

function createSurvey(res, survey, kind) {
  const found = dealership(survey.FTPUsername, survey.DealershipCode);
  if (!found || !found.enabled) return result(res, false, 'Dealership is not enabled for surveys');
  const id = crypto.randomUUID();
  surveys.set(id, { kind, survey, dealership: found, answers: null });
  result(res, true, id);
}

// The public rating: completed surveys of the dealership give the count, the mean overall experience
// (1 to 5, one decimal) and the share that would recommend it.
function rating(publicId) {
  const found = config.dealerships.find(d => d.publicId === publicId);
  if (!found) return null;
  const answered = Array.from(surveys.values()).filter(s => s.dealership === found && s.answers);
  const overall = answered.length ? answered.reduce((sum, s) => sum + s.answers.DealerOverallExperience, 0) / answered.length : 0;
  const recommend = answered.length ? 100 * answered.filter(s => s.answers.DealerWouldRecommend).length / answered.length : 0;
  const stars = [1, 2, 3, 4, 5].map(n => overall >= n ? 'full' : overall >= n - 0.5 ? 'half' : 'empty');
  return { DealershipName: found.name, ReviewCount: answered.length, RatingOverall: Math.round(overall * 10) / 10,
    WouldRecommendPercent: Math.round(recommend * 10) / 10, RatingStars: stars };
}

function api(req, res, path, url, body) {
  if (req.method === 'POST' && path === 'Token') {
    const login = JSON.parse(body || '{}');
    const account = config.accounts[login.Username];
    if (config.clients[login.ClientId] !== login.ClientSecret || !account || account.password !== login.Password) {
      return send(res, 401, { IsAuthenticated: false });
    }
    const refresh = crypto.randomBytes(24).toString('hex');
    refreshTokens.set(refresh, login.ClientId);
    return send(res, 200, { IsAuthenticated: true, RefreshToken: refresh });
  }
  if (req.method === 'POST' && path === 'Token/GetAccessToken') {
    const q = JSON.parse(body || '{}');
    if (config.clients[q.ClientId] !== q.ClientSecret || refreshTokens.get(q.RefreshToken) !== q.ClientId) {
      return send(res, 401, { IsAuthenticated: false });
    }
    const access = crypto.randomBytes(24).toString('hex');
    const expires = new Date(Date.now() + config.accessTokenMinutes * 60000);
    accessTokens.set(access, expires);
    return send(res, 200, { IsAuthenticated: true, TokenData: access, ExpiryDateUtc: expires.toISOString() });
  }
  const expires = accessTokens.get((req.headers['authorization'] || '').replace(/^Bearer /, ''));
  if (!expires || expires <= new Date()) return send(res, 401, { Success: false, Message: 'Access token not valid' });
  const parts = path.split('/').map(decodeURIComponent);
  const op = req.method + ' ' + parts[0] + '/' + parts[1];
  const found = parts.length >= 4 ? dealership(parts[2], parts[3]) : null;
  switch (op) {
    case 'GET TelvaRex/DealershipEnabled': return send(res, 200, !!(found && found.enabled));
    case 'GET TelvaRex/DealershipPremium': return send(res, 200, !!(found && found.enabled && found.premium));
    case 'GET TelvaRex/DealershipDisallowedProducts': return send(res, 200, found ? found.disallowedProducts : 0);
    case 'POST TelvaRex/CreateSurvey': return createSurvey(res, JSON.parse(body), 'sale');
    case 'POST TelvaRex/CreateDidNotPurchaseSurvey': return createSurvey(res, JSON.parse(body), 'didNotPurchase');
    case 'GET TelvaRex/GetSurvey':
    case 'GET TelvaRex/GetDidNotPurchaseSurvey': {
      const kept = surveys.get(parts[2]);
      if (!kept) return send(res, 404, { Success: false, Message: 'Unknown survey' });
      return send(res, 200, Object.assign({ SurveyId: parts[2], IsCompleted: !!kept.answers }, kept.survey));
    }
    case 'POST TelvaRex/CompleteSurvey': {
      const answers = JSON.parse(body);
      const kept = surveys.get(answers.SurveyId);
      if (!kept) return result(res, false, 'Unknown survey');
      if (kept.answers) return result(res, false, 'Survey already completed');
      kept.answers = answers;
      return result(res, true, answers.SurveyId);
    }
  }
  send(res, 404, { Success: false, Message: 'No such operation' });
}

http.createServer((req, res) => {
  let body = '';
  req.on('data', chunk => body += chunk);
  req.on('end', () => {
    const url = new URL('http://127.0.0.1' + req.url);
    if (url.pathname.startsWith('/api/v1/')) return api(req, res, url.pathname.substring(8), url, body);
    if (req.method === 'GET' && url.pathname.startsWith('/api/business/')) {
      const found = rating(decodeURIComponent(url.pathname.substring(14)));
      return found ? send(res, 200, found) : send(res, 404, { Message: 'Unknown dealership' });
    }
    send(res, 404, { Message: 'No such operation' });
  });
}).listen(config.port, '127.0.0.1');
