// Stand-in for the Dolphin Shipping vehicle feed that 010's VehSupDolphinShipping reads (a vehicle
// supplier extension: the vehicles a dealer's account has bought and shipped), on 127.0.0.1. One call:
// GET VehiclesJson?username=ACCOUNT gives the account's vehicles, held in config.json, as the
// <Vehicles><Vehicle>…</Vehicle></Vehicles> document the extension reads, each vehicle's shipping
// status worked out from its vessel dates against today. An unknown account is refused (404).
'use strict';
const http = require('http');
const config = require('./config.json');

function escape(text) {
  return String(text).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;');
}
function status(vehicle, today) {
  if (!vehicle.VesselDepartDate || today < vehicle.VesselDepartDate) return 'Awaiting shipment';
  if (!vehicle.VesselArrivalDate || today < vehicle.VesselArrivalDate) return 'At sea';
  return 'Arrived';
}

http.createServer((req, res) => {
  const url = new URL('http://127.0.0.1' + req.url);
  if (req.method !== 'GET' || url.pathname !== '/VehiclesJson') {
    res.writeHead(404, { 'Content-Type': 'text/plain' });
    return res.end('No such operation');
  }
  const vehicles = config.accounts[url.searchParams.get('username')];
  if (!vehicles) {
    res.writeHead(404, { 'Content-Type': 'text/plain' });
    return res.end('Unknown account');
  }
  const today = new Date().toISOString().substring(0, 10);
  const xml = '<Vehicles>' + vehicles.map(v => '<Vehicle>'
    + Object.entries(Object.assign({}, v, { VehicleStatus: status(v, today) })).map(([k, value]) => '<' + k + '>' + escape(value) + '</' + k + '>').join('')
    + '</Vehicle>').join('') + '</Vehicles>';
  res.writeHead(200, { 'Content-Type': 'application/xml; charset=utf-8', 'Content-Length': Buffer.byteLength(xml) });
  res.end(xml);
}).listen(config.port, '127.0.0.1');
