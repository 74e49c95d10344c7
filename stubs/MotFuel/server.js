// Stand-in for the MOT fuel label web service (motfuel.asmx) that 010's motfuelSoapClient calls from
// BRVehicle.GetFuelLabel (SOAP 1.2, no WS-Addressing, over https: its binding takes https only), on
// 127.0.0.1, with the certificate stubs/start.sh makes for the Dealerzone stand-in. The one operation the
// program calls, V3CCD: the vehicle whose plate, else VIN, else chassis number matches the request's is
// looked up in the register of config.json and answered as the DataSet the program reads (one table, one
// row; columns under DOFuelSaverResult's names): its registration details, its fuel economy and CO2 texts
// and star ratings and its yearly fuel cost, worked out from its fuel consumption and CO2 at config.json's
// distance and fuel prices. A vehicle the register doesn't hold is answered with a row of error code 20
// (below the 30 from which the program shows the code to the user) that says so; a request with no plate,
// VIN or chassis gets error code 40.
'use strict';
const https = require('https');
const fs = require('fs');
const path = require('path');
const config = require('./config.json');

function escape(text) {
  return String(text).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;');
}
function unescape(text) {
  return text.replace(/&lt;/g, '<').replace(/&gt;/g, '>').replace(/&quot;/g, '"').replace(/&apos;/g, "'").replace(/&amp;/g, '&');
}
// Stars out of 6 in half steps: 6 at or below best, half a star less for each step above it.
function stars(value, best, step) {
  return Math.max(0.5, Math.min(6, 6 - Math.ceil(Math.max(0, value - best) / step) / 2));
}

// The row for a request: the vehicle matched, or the error code and explanation of no match.
function lookUp(args) {
  const same = (a, b) => !!a && !!b && a.trim().toUpperCase() === b.trim().toUpperCase();
  const given = { Plate: args.plate, VIN: args.vin, Chassis: args.chassisnumber };
  const row = { Plate: args.plate || '', VINSource: args.vin || '', Chassis: args.chassisnumber || '', LabelID: args.listingid || '' };
  if (!Object.values(given).some(v => v && v.trim())) return Object.assign(row, { ErrorCode: 40, Explanation: 'No plate, VIN or chassis number was given.' });
  const matched = ['Plate', 'VIN', 'Chassis'].find(key => config.register.some(v => same(v[key], given[key])));
  if (!matched) return Object.assign(row, { ErrorCode: 20, Explanation: 'No registered vehicle matches the plate, VIN or chassis number given.' });
  const vehicle = config.register.find(v => same(v[matched], given[matched]));
  const litres = vehicle.FuelConsumption * config.kmPerYear / 100;
  const yearlyCost = Math.round(litres * (config.fuelPricePerLitre[vehicle.FuelType] || 0));
  return Object.assign(row, {
    ErrorCode: 0, Explanation: '', IDmatched: matched, LastRegUpdate: new Date().toISOString(),
    Plate: vehicle.Plate, VINSource: vehicle.VIN, Chassis: vehicle.Chassis, MvrYear: vehicle.Year,
    Make: vehicle.Make, Model: vehicle.Model, SubModel: vehicle.SubModel, VehicleType: vehicle.VehicleType,
    MvrRegMakeSource: vehicle.Make, MvrRegSubModelSource: vehicle.SubModel, MvrColourBaseSource: vehicle.Colour,
    FuelType: vehicle.FuelType, EngineSize: vehicle.EngineSize, EnginePower: vehicle.EnginePower, Transmission: vehicle.Transmission,
    Drive: vehicle.Drive, Seats: vehicle.Seats, Doors: vehicle.Doors, Weight: vehicle.Weight,
    FuelConsumption: vehicle.FuelConsumption, FuelEconomyText: vehicle.FuelConsumption + ' litres per 100km',
    FuelStars: stars(vehicle.FuelConsumption, 4, 1), FuelStarsText: stars(vehicle.FuelConsumption, 4, 1) + ' out of 6 stars',
    YearlyCost: yearlyCost, AnnFuelCostText: '$' + yearlyCost + ' per year (' + config.kmPerYear + ' km)',
    CO2: vehicle.CO2, CO2Text: vehicle.CO2 + ' grams per km', YearlyCO2: (vehicle.CO2 * config.kmPerYear / 1e6).toFixed(2),
    CO2Stars: stars(vehicle.CO2, 90, 25), CO2StarsText: stars(vehicle.CO2, 90, 25) + ' out of 6 stars'
  });
}

// The DataSet as a .NET web service sends it: its schema (each column a string) and its diffgram.
function dataSet(row) {
  const columns = Object.keys(row);
  return '<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">'
    + '<xs:element name="NewDataSet" msdata:IsDataSet="true"><xs:complexType><xs:choice minOccurs="0" maxOccurs="unbounded">'
    + '<xs:element name="Table"><xs:complexType><xs:sequence>'
    + columns.map(c => '<xs:element name="' + c + '" type="xs:string" minOccurs="0" />').join('')
    + '</xs:sequence></xs:complexType></xs:element></xs:choice></xs:complexType></xs:element></xs:schema>'
    + '<diffgr:diffgram xmlns:msdata="urn:schemas-microsoft-com:xml-msdata" xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1">'
    + '<NewDataSet xmlns=""><Table diffgr:id="Table1" msdata:rowOrder="0">'
    + columns.map(c => '<' + c + '>' + escape(row[c]) + '</' + c + '>').join('')
    + '</Table></NewDataSet></diffgr:diffgram>';
}

function send(res, status, body) {
  const xml = '<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://www.w3.org/2003/05/soap-envelope"><soap:Body>' + body + '</soap:Body></soap:Envelope>';
  res.writeHead(status, { 'Content-Type': 'application/soap+xml; charset=utf-8', 'Content-Length': Buffer.byteLength(xml) });
  res.end(xml);
}

const certDir = process.env.STUBS_CERT_DIR;
https.createServer({ key: fs.readFileSync(path.join(certDir, 'key.pem')), cert: fs.readFileSync(path.join(certDir, 'cert.pem')) }, (req, res) => {
  let text = '';
  req.on('data', chunk => text += chunk);
  req.on('end', () => {
    if (!/<(?:\w+:)?V3CCD[\s>]/.test((/Body[^>]*>([\s\S]*)$/.exec(text) || [])[1] || '')) {
      return send(res, 500, '<soap:Fault><soap:Code><soap:Value>soap:Sender</soap:Value></soap:Code><soap:Reason><soap:Text xml:lang="en">No such operation</soap:Text></soap:Reason></soap:Fault>');
    }
    // The operation's parameters: the simple child elements of its request element.
    const args = {};
    for (const m of text.matchAll(/<(?:\w+:)?(\w+)(?:\s[^>]*)?>([^<]*)<\/(?:\w+:)?\1>/g)) args[m[1]] = unescape(m[2]);
    send(res, 200, '<V3CCDResponse xmlns="http://www.dotnous.co.nz/ws"><V3CCDResult>' + dataSet(lookUp(args)) + '</V3CCDResult></V3CCDResponse>');
  });
}).listen(config.port, '127.0.0.1');
