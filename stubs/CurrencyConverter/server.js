// Stand-in for the currency converter web API that 010's BREnvironment.RetrieveExchangeRates calls,
// on 127.0.0.1. One call: GET api/v5/convert?q=SRC_A,B,...&apiKey=KEY answers {"rates": {"A": r, ...}},
// each rate computed from the rates against one reference currency that it holds in config.json
// (with the port and the accepted API keys). A wrong key is refused (401), an unknown source
// currency too (400); unknown targets are left out.
'use strict';
const http = require('http');
const config = require('./config.json');

function send(res, status, body) {
  const text = JSON.stringify(body);
  res.writeHead(status, { 'Content-Type': 'application/json', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}

http.createServer((req, res) => {
  const url = new URL('http://127.0.0.1' + req.url);
  if (req.method !== 'GET' || url.pathname !== '/api/v5/convert') return send(res, 404, { error: 'No such operation' });
  if (!config.apiKeys.includes(url.searchParams.get('apiKey'))) return send(res, 401, { error: 'Invalid API key' });
  const query = url.searchParams.get('q') || '';
  const split = query.indexOf('_');
  const source = query.substring(0, split);
  if (split < 0 || !(source in config.rates)) return send(res, 400, { error: 'Unknown source currency' });
  const rates = {};
  for (const target of query.substring(split + 1).split(',')) {
    if (target in config.rates) rates[target] = Number((config.rates[target] / config.rates[source]).toFixed(6));
  }
  send(res, 200, { rates });
}).listen(config.port, '127.0.0.1');
