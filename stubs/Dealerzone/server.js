// Stand-in for the Dealerzone SOAP service that 010's DealerzoneServiceClient calls (WSHttpBinding with
// transport security: SOAP 1.2 with WS-Addressing over https), on 127.0.0.1. Its certificate is made
// by stubs/start.sh (in STUBS_CERT_DIR) and trusted for Mono. Only the calls the program's account
// look-up and lists make: HelloWorld (the connectivity probe), Login and Login_2 (a token for an account of
// config.json), GetCountries (the countries it holds), GetAccountSettings (the signed-in account's settings of
// config.json, such as HasTotal360) and GetMc3AccountData (the sign-in look-up at the
// start, without a token: a known account's encryption key and its connection string encrypted with that key,
// as the program's Hashing.Decrypt reads it; the password comes hashed as the program sends it) and
// CreateStorageAccount / …Public / …Marketing / …Signature (the signed-in account's blob container in
// Azurite, made on first request, the public one also at the start, as its address with an access signature),
// GetPribeLiaProductPrice (an Autobase product's unit price by quantity, config.json's autobasePrices),
// SendSms (a text message of the signed-in account: its type, mobile number, reply-to address, text, vehicle id
// and metadata, kept for the run and logged), the insurance products a dealership is authorised to sell (per
// provider, from config.json), and the vehicle checks and trader acquisitions of checks.js. An
// unknown account, a wrong password or a missing token is refused with a SOAP fault.
'use strict';
const http = require('http');
const https = require('https');
const fs = require('fs');
const path = require('path');
const crypto = require('crypto');
const config = require('./config.json');

const tokens = new Map();  // token -> { username, expires }
// The unexpired grant of a request's token header, or null.
function grantOf(req) { const grant = tokens.get(req.headers['token'] || ''); return grant && grant.expires > new Date() ? grant : null; }
const messages = [];  // the text messages sent: { account, type, to, replyTo, text, vehicleId, metaData, sent }
const dtos = 'http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos';

function escape(text) {
  return String(text).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/"/g, '&quot;');
}
function unescape(text) {
  return text.replace(/&lt;/g, '<').replace(/&gt;/g, '>').replace(/&quot;/g, '"').replace(/&apos;/g, "'").replace(/&amp;/g, '&');
}
function envelope(action, body) {
  return '<s:Envelope xmlns:s="http://www.w3.org/2003/05/soap-envelope" xmlns:a="http://www.w3.org/2005/08/addressing">'
    + '<s:Header><a:Action s:mustUnderstand="1">' + action + '</a:Action></s:Header><s:Body>' + body + '</s:Body></s:Envelope>';
}
function reply(res, operation, result) {
  const body = '<' + operation + 'Response xmlns="http://tempuri.org/">' + result + '</' + operation + 'Response>';
  res.writeHead(200, { 'Content-Type': 'application/soap+xml; charset=utf-8' });
  res.end(envelope('http://tempuri.org/IDealerzoneService/' + operation + 'Response', body));
}
function fault(res, message) {
  res.writeHead(500, { 'Content-Type': 'application/soap+xml; charset=utf-8' });
  res.end(envelope('http://www.w3.org/2005/08/addressing/soap/fault',
    '<s:Fault><s:Code><s:Value>s:Sender</s:Value></s:Code><s:Reason><s:Text xml:lang="en-US">' + escape(message) + '</s:Text></s:Reason></s:Fault>'));
}

// The program's Hashing.Encrypt: triple DES, key MD5 of the UTF-16 key, zero IV, UTF-16 text, Base64.
function encrypt(text, key) {
  const md5 = crypto.createHash('md5').update(Buffer.from(key, 'utf16le')).digest();
  const cipher = crypto.createCipheriv('des-ede3-cbc', Buffer.concat([md5, md5.subarray(0, 8)]), Buffer.alloc(8));
  return Buffer.concat([cipher.update(Buffer.from(text, 'utf16le')), cipher.final()]).toString('base64');
}

function account(customerNumber, username) {
  return config.accounts.find(a => String(a.customerNumber) === customerNumber && a.username === username);
}

// Blob storage of an account (Azurite, stubs/start.sh): a container per account and kind, made on first
// request with the account key (the public one with public read access to its blobs), and handed out as the
// container's address with a container signature, as the program's BRAzure takes it.
function sign(text) {
  return crypto.createHmac('sha256', Buffer.from(config.storage.key, 'base64')).update(text, 'utf8').digest('base64');
}
function containerToken(name, callback) {
  const expiry = new Date(Date.now() + config.storage.tokenDays * 86400000).toISOString().replace(/\.\d{3}Z$/, 'Z');
  const version = '2018-03-28';
  const containerUrl = config.storage.blobEndpoint + '/' + name;
  // A PUT of the container (comp '' creates it, 'acl' sets its public access), signed with the account key.
  const put = (comp, headers, done) => {
    headers = Object.assign({ 'x-ms-date': new Date().toUTCString(), 'x-ms-version': version }, headers);
    const signed = ['PUT', '', '', '', '', '', '', '', '', '', '', ''].join('\n') + '\n' + Object.keys(headers).sort().map(key => key + ':' + headers[key] + '\n').join('')
      + '/' + config.storage.account + new URL(containerUrl).pathname + (comp ? '\ncomp:' + comp : '') + '\nrestype:container';
    headers.Authorization = 'SharedKey ' + config.storage.account + ':' + sign(signed);
    headers['Content-Length'] = 0;
    const request = http.request(containerUrl + '?restype=container' + (comp ? '&comp=' + comp : ''), { method: 'PUT', headers }, res => {
      res.resume();
      if (res.statusCode !== 200 && res.statusCode !== 201 && res.statusCode !== 409) return callback(new Error('Storage refused the container: ' + res.statusCode));
      done();
    });
    request.on('error', callback);
    request.end();
  };
  const granted = () => {
    const containerSig = sign(['racwdl', '', expiry, '/blob/' + config.storage.account + '/' + name, '', '', '', version, '', '', '', '', ''].join('\n'));
    callback(null, containerUrl + '?sv=' + version + '&sr=c&sp=racwdl&se=' + encodeURIComponent(expiry) + '&sig=' + encodeURIComponent(containerSig));
  };
  // The public container's blobs are read by their address without a signature, as the real service's
  // public container allows: its access is set also when it already exists.
  put('', {}, () => name.endsWith('-public') ? put('acl', { 'x-ms-blob-public-access': 'blob' }, granted) : granted());
}
function storageOperation(kind) {
  return (req, res) => {
    const grant = grantOf(req);
    if (!grant) return fault(res, 'Not signed in');
    const found = config.accounts.find(a => a.username === grant.username);
    containerToken('dz' + found.customerNumber + '-' + kind, (error, token) => {
      if (error) return fault(res, error.message);
      const operation = 'CreateStorageAccount' + (kind === 'private' ? '' : kind.charAt(0).toUpperCase() + kind.substring(1));
      reply(res, operation, '<' + operation + 'Result>' + escape(token) + '</' + operation + 'Result>');
    });
  };
}

// A database keeps the container address it was handed and asks no more, so each account's public container
// is also made, or given its access, at the start (once Azurite answers).
config.accounts.forEach(a => (function publicContainer(tries) {
  containerToken('dz' + a.customerNumber + '-public', error => error && tries > 0 && setTimeout(() => publicContainer(tries - 1), 1000));
})(30));

// A token for an account of config.json (user name and password as given), or null.
function signIn(args) {
  const user = config.accounts.find(a => a.username === args.userName && a.password === args.password);
  if (!user) return null;
  const token = crypto.randomBytes(24).toString('hex');
  const expires = new Date(Date.now() + config.tokenMinutes * 60000);
  tokens.set(token, { username: user.username, expires });
  return { token, expires };
}

const operations = {
  HelloWorld: (req, res) => reply(res, 'HelloWorld', '<HelloWorldResult>Hello World</HelloWorldResult>'),
  Login: (req, res, args) => {
    const grant = signIn(args);
    if (!grant) return fault(res, 'Invalid username or password');
    reply(res, 'Login', '<LoginResult>' + grant.token + '</LoginResult>');
  },
  Login_2: (req, res, args) => {
    const grant = signIn(args);
    if (!grant) return fault(res, 'Invalid username or password');
    reply(res, 'Login_2', '<Login_2Result xmlns:b="' + dtos + '.Authentication"><b:ExpiryDate>' + grant.expires.toISOString()
      + '</b:ExpiryDate><b:Token>' + grant.token + '</b:Token></Login_2Result>');
  },
  GetCountries: (req, res) => {
    const ns = 'http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.General';
    reply(res, 'GetCountries', '<GetCountriesResult xmlns:b="' + ns + '">' + config.countries.map(c =>
      '<b:DOCountry><b:CountryID>' + c.id + '</b:CountryID><b:CountryName>' + escape(c.name) + '</b:CountryName></b:DOCountry>').join('')
      + '</GetCountriesResult>');
  },
  CreateStorageAccount: storageOperation('private'),
  CreateStorageAccountPublic: storageOperation('public'),
  CreateStorageAccountMarketing: storageOperation('marketing'),
  CreateStorageAccountSignature: storageOperation('signature'),
  GetAccountSettings: (req, res) => {
    const grant = grantOf(req);
    if (!grant) return fault(res, 'Not signed in');
    const found = config.accounts.find(a => a.username === grant.username);
    // The account's settings of config.json, in the data contract's (alphabetical) member order; no dealerships.
    const settings = Object.assign({ DealershipSettings: '' }, found.settings || {});
    reply(res, 'GetAccountSettings', '<GetAccountSettingsResult xmlns:b="' + dtos + '">' + Object.keys(settings).sort().map(name =>
      '<b:' + name + '>' + escape(String(settings[name])) + '</b:' + name + '>').join('') + '</GetAccountSettingsResult>');
  },
  // The unit price (GST inclusive, in dollars) of an Autobase (PribeLia) product bought by the quantity, the
  // listing dialog's fee: config.json's autobasePrices entry of that product with the largest quantity break
  // up to the quantity asked; an unpriced product or a quantity under the first break is refused.
  GetPribeLiaProductPrice: (req, res, args) => {
    if (!grantOf(req)) return fault(res, 'Not signed in');
    const quantity = parseInt(args.quantity, 10);
    const price = config.autobasePrices.filter(p => p.product === args.product && p.fromQuantity <= quantity).sort((a, b) => b.fromQuantity - a.fromQuantity)[0];
    if (!price) return fault(res, 'No price for ' + args.quantity + ' of ' + (args.product || '(no product)'));
    reply(res, 'GetPribeLiaProductPrice', '<GetPribeLiaProductPriceResult xmlns:b="' + dtos + '.DealerzoneService"><b:Price>' + (price.cents / 100).toFixed(2)
      + '</b:Price><b:ProductBillingType>None</b:ProductBillingType><b:ProductType>' + escape(args.product) + '</b:ProductType></GetPribeLiaProductPriceResult>');
  },
  SendSms: (req, res, args, body) => {
    const grant = grantOf(req);
    if (!grant) return fault(res, 'Not signed in');
    if (!(args.mobileNumber || '').trim()) return fault(res, 'A mobile number is needed');
    // The metadata (DTOMetaData entries of a namespace of their own, which the simple parameters leave out).
    const metaData = {};
    for (const m of body.matchAll(/<(?:\w+:)?Name>([^<]*)<\/(?:\w+:)?Name><(?:\w+:)?Value>([^<]*)<\/(?:\w+:)?Value>/g)) metaData[unescape(m[1])] = unescape(m[2]);
    const message = { account: grant.username, type: args.messageType, to: args.mobileNumber.trim(), replyTo: args.dealershipReplyToEmailAddress || '',
      text: args.smsMessage || '', vehicleId: args.vehicleId, metaData, sent: new Date() };
    messages.push(message);
    console.log('SMS ' + messages.length + ' (' + message.type + ') of ' + message.account + ' to ' + message.to + ', replies to ' + (message.replyTo || '(none)')
      + ', metadata ' + JSON.stringify(metaData) + ': ' + message.text);
    reply(res, 'SendSms', '');
  },
  GetMc3AccountData: (req, res, args) => {
    const found = account(args.customerNumber, args.username);
    if (!found) return fault(res, 'Unknown account');
    if (found.passwordHash !== args.password) return fault(res, 'The password is incorrect.');
    reply(res, 'GetMc3AccountData', '<GetMc3AccountDataResult xmlns:b="' + dtos + '"><b:EncryptedConnectionString>'
      + encrypt(found.connectionString, found.encryptionKey) + '</b:EncryptedConnectionString><b:EncryptionKey>'
      + escape(found.encryptionKey) + '</b:EncryptionKey></GetMc3AccountDataResult>');
  }
};

// The insurance products a dealership of the signed-in account is authorised to sell, per provider
// (ProductOrderGetAuthorizedProducts, …_V2 and …_V3, which also names the sales person the retail prices are
// for): the account's authorizedProducts of config.json of the provider asked for, each an order type (GAP or
// MVI, whose single option the option detail carries) with its options, in the data contracts' member order
// (the option's base members first); an unknown dealership short code is refused.
const productOrderNs = 'http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.ProductOrder';
const optionBase = { IsDorsaFenProduct: false, ProductCode: '', ProductName: '', ProductOptionName: '', SupportsBatchingPolicies: false };
const priced = { RecommendedRetail: 0, RecommendedRetailTaxStatus: 'None', Wholesale: 0, WholesaleTaxStatus: 'None' };
const optionTypes = {
  GAP: { member: 'GAP_Option', fields: Object.assign({ Benefit: 0, BenefitAdditional: 0 }, priced) },
  MVI: { member: 'MVI_Option', fields: priced }
};
function authorizedProducts(operation) {
  return (req, res, args) => {
    const grant = grantOf(req);
    if (!grant) return fault(res, 'Not signed in');
    const found = config.accounts.find(a => a.username === grant.username);
    if (found.dealershipShortCode !== args.dealershipShortCode) return fault(res, 'Unknown dealership: ' + (args.dealershipShortCode || ''));
    const fields = (defaults, values) => Object.keys(defaults).map(name => '<c:' + name + '>' + escape(String(name in values ? values[name] : defaults[name])) + '</c:' + name + '>').join('');
    const products = (found.authorizedProducts || []).filter(p => p.provider === args.provider).map(p => {
      const type = optionTypes[p.type];
      return '<b:DOProductOrderAuthorizedProduct><b:AuthorizedOptions>' + p.options.map(o => '<b:DTOProductOrderOptionDetail><b:' + type.member + '>'
        + fields(optionBase, o) + fields(type.fields, o) + '</b:' + type.member + '><b:VAPs>' + (o.VAPs || 0) + '</b:VAPs><b:VehicleUsage>'
        + (o.VehicleUsage || 0) + '</b:VehicleUsage></b:DTOProductOrderOptionDetail>').join('') + '</b:AuthorizedOptions><b:Id>' + p.id
        + '</b:Id><b:ProductOrderType>' + p.type + '</b:ProductOrderType><b:QuoteReference>' + escape(p.quoteReference || '') + '</b:QuoteReference></b:DOProductOrderAuthorizedProduct>';
    });
    console.log(operation + ' of ' + grant.username + ' for ' + args.dealershipShortCode + ', ' + args.provider
      + (operation.endsWith('_V3') ? ' (sales person ' + [args.salesPersonFirstName, args.salesPersonLastName].filter(n => n).join(' ') + ')' : '') + ': ' + products.length + ' product(s)');
    reply(res, operation, '<' + operation + 'Result xmlns:b="' + dtos + '" xmlns:c="' + productOrderNs + '">' + products.join('') + '</' + operation + 'Result>');
  };
}
['ProductOrderGetAuthorizedProducts', 'ProductOrderGetAuthorizedProducts_V2', 'ProductOrderGetAuthorizedProducts_V3'].forEach(operation => operations[operation] = authorizedProducts(operation));

// The vehicle checks and trader acquisitions (checks.js), for the signed-in account of the request's token.
Object.assign(operations, require('./checks.js')({ reply, fault, escape,
  grantOf,
  accountOf: grant => config.accounts.find(a => a.username === grant.username) }));

const certDir = process.env.STUBS_CERT_DIR;
https.createServer({ key: fs.readFileSync(path.join(certDir, 'key.pem')), cert: fs.readFileSync(path.join(certDir, 'cert.pem')) }, (req, res) => {
  let text = '';
  req.on('data', chunk => text += chunk);
  req.on('end', () => {
    const action = (/<a:Action[^>]*>([^<]*)<\/a:Action>/.exec(text) || [])[1] || '';
    const operation = action.substring(action.lastIndexOf('/') + 1);
    if (!action.startsWith('http://tempuri.org/IDealerzoneService/') || !(operation in operations)) return fault(res, 'No such operation: ' + action);
    // The operation's parameters: the simple child elements of its request element.
    const body = (/<s:Body>([\s\S]*)<\/s:Body>/.exec(text) || [])[1] || '';
    const args = {};
    for (const m of body.matchAll(/<(\w+)(?:\s[^>]*)?>([^<]*)<\/\1>/g)) args[m[1]] = unescape(m[2]);
    operations[operation](req, res, args, body);
  });
// Idle connections stay open for the client to reuse (Mono's client hung on one the server had timed out).
}).listen(config.port, '127.0.0.1').keepAliveTimeout = 0;
