// Stand-in for the MotorWeb vehicle information service that 010's VehInfMotorWeb asks (the vehicle
// form's MotorWeb load), on 127.0.0.1. One call: GET /vehicle?plateOrVin=REG-OR-VIN finds the vehicle of
// its register (config.json) by registration plate, else VIN, else chassis number, and answers the XML
// document the extension reads: the vehicle's details, its registration and warrant of fitness state worked
// out against today (paid-up or lapsed, compliant or expired), road user charges for a diesel, the
// odometer readings, the first owner and a fuel rating worked out from its consumption (stars and a
// yearly fuel cost at 14,000 km). An unknown vehicle gets 404, as an empty lookup.
'use strict';
const http = require('http');
const config = require('./config.json');

function escape(text) {
  return String(text).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;');
}
// <name>value</name> for each entry; an object value gives nested elements, an array repeats the element.
function xml(entries) {
  return Object.entries(entries).map(([name, value]) => {
    if (Array.isArray(value)) return value.map(item => xml({ [name]: item })).join('');
    if (value !== null && typeof value === 'object') return '<' + name + '>' + xml(value) + '</' + name + '>';
    return '<' + name + '>' + escape(value === undefined ? '' : value) + '</' + name + '>';
  }).join('');
}
function find(key) {
  const wanted = key.replace(/\s+/g, '').toUpperCase();
  const same = value => value && value.replace(/\s+/g, '').toUpperCase() === wanted;
  return config.vehicles.find(v => same(v.plate)) || config.vehicles.find(v => same(v.vin)) || config.vehicles.find(v => same(v.chassis));
}
function report(v, today) {
  const compliant = date => (date >= today ? 'Compliant' : 'Expired');
  const readings = v.odometer.slice().sort((a, b) => a.date.localeCompare(b.date));
  const latest = readings[readings.length - 1];
  const stars = Math.max(1, Math.min(6, Math.round(6 - (v.fuelConsumption - 4) / 1.5)));
  const owner = v.owners[0];
  const details = {
    VehicleModelYear: v.make, // the extension looks the make up from this element
    ModelName: v.model,
    ManufactureYear: v.manufactureYear,
    BodyStyle: v.bodyStyle,
    CurrentRego: { RegoNumber: v.plate },
    TransferStatus: { RegoExpiryDate: v.firstRegistered, // the extension reads it as the first local registration
      RegoReportEstimate: { RegistrationYear: v.firstRegistered.substring(0, 4) } },
    VehicleStatus: { Status: v.regoPaidUntil >= today ? 'LICENSED' : 'UNLICENSED DUEFEE', ExpiryDate: v.regoPaidUntil },
    WofDetails: { Status: compliant(v.wofExpiry), ExpiryDate: v.wofExpiry },
    OdometerCheck: v.rucPaidToKm ? { Status: v.rucPaidToKm > latest.km ? 'Compliant' : 'Overdue', RoadUserExpiryDate: v.rucPaidToKm } : { Status: 'Not applicable' },
    EstimatedDistanceInKm: { TransmissionType: v.transmission },
    ChassisNumber: v.vin, Chassis: v.chassis, EngineNumber: v.engine,
    WheelBase: v.wheelBase, PreviousOwners: v.owners.length,
    ExteriorColour: v.exteriorColour, InteriorColour: v.interiorColour,
    Doors: v.doors, Seats: v.seats, EngineSize: v.engineSize, FuelType: v.fuelType,
    OdometerReadings: { OdometerReading: readings.map(r => ({ OdometerValue: r.km, ReadingType: 'KMS', ReadingDate: r.date })) },
    OriginalOwner: Object.assign({ Name: owner.name, Gender: owner.gender },
      owner.address ? { Address: { AddressLine: owner.address.line, Suburb: owner.address.suburb, City: owner.address.city, PostalCode: owner.address.postCode } } : {})
  };
  let body = xml({
    FuelSaverResult: { FuelStars: stars, FuelConsumption: v.fuelConsumption,
      YearlyFuelCost: Math.round(14000 / 100 * v.fuelConsumption * v.fuelPrice),
      Description: v.fuelConsumption + ' L/100km, ' + stars + ' of 6 stars', ReferenceNumber: 'MW-' + v.plate },
    VehicleDetails: { VehicleInformation: details, SalesInformation: { SecurityInterests: v.securityInterests } }
  });
  // The extension reads the owner's address kind from the Address element's "physical" attribute.
  body = body.replace(/<Address>/g, '<Address physical="false">');
  return '<?xml version="1.0" encoding="utf-8"?><MotorWebReport>' + body + '</MotorWebReport>';
}

http.createServer((req, res) => {
  const url = new URL('http://127.0.0.1' + req.url);
  if (req.method !== 'GET' || url.pathname !== '/vehicle') {
    res.writeHead(404, { 'Content-Type': 'text/plain' });
    return res.end('No such operation');
  }
  const vehicle = find(url.searchParams.get('plateOrVin') || '');
  if (!vehicle) {
    res.writeHead(404, { 'Content-Type': 'text/plain' });
    return res.end('No vehicle matches ' + (url.searchParams.get('plateOrVin') || ''));
  }
  const text = report(vehicle, new Date().toISOString().substring(0, 10));
  res.writeHead(200, { 'Content-Type': 'application/xml; charset=utf-8', 'Content-Length': Buffer.byteLength(text) });
  res.end(text);
}).listen(config.port, '127.0.0.1');
