// Vehicle checks and trader acquisitions of the Dealerzone stand-in (server.js adds these operations):
// the check prices and the basic data of a vehicle of the register in checks.json (by plate or VIN);
// ordering a check (GenerateVehicleCheckReport3: a Basic or Full report, or a trader acquisition MR13C
// lodged for the vehicle), the latest report of a plate (CheckExistingVehicleCheckReport, …Mr13C), a
// report's content (DownloadVehicleCheckReport3: the vehicle's details as the program's check import
// reads them) and the reversal of a trader acquisition (GetMr13cReversalTypes, PerformMr13cReversal,
// "Other" needing a description). Reports are kept per account in memory for the run.
'use strict';
const checks = require('./checks.json');

module.exports = function ({ reply, fault, escape, grantOf, accountOf }) {
  const reports = [];  // { reference, account, plateVin, serviceType, created, createdBy, reversed }
  const common = 'http://schemas.datacontract.org/2004/07/DealerNetwork.CommonUtilities';
  const nil = '<%R% i:nil="true" xmlns:i="http://www.w3.org/2001/XMLSchema-instance"/>';

  const same = (a, b) => !!a && !!b && a.replace(/\s+/g, '').toUpperCase() === b.replace(/\s+/g, '').toUpperCase();
  const vehicleOf = plateVin => checks.vehicles.find(v => same(v.plate, plateVin) || same(v.vin, plateVin));
  const priceOf = type => checks.prices.find(p => p.serviceType === type);
  const ddmmyyyy = iso => iso.substring(8, 10) + '/' + iso.substring(5, 7) + '/' + iso.substring(0, 4);
  // The operation's account, or a fault and null.
  const signedIn = (req, res) => {
    const grant = grantOf(req);
    if (!grant) { fault(res, 'Not signed in'); return null; }
    return accountOf(grant);
  };
  function element(name, fields) {
    return '<' + name + '>' + Object.entries(fields).map(([k, v]) => v !== null && typeof v === 'object'
      ? element(k, v) : '<' + k + '>' + escape(v) + '</' + k + '>').join('') + '</' + name + '>';
  }
  // The vehicle as the program's check import reads it (Vehicle_Data and its sections).
  function content(v, type) {
    const yearlyCost = Math.round(14000 / 100 * v.fuelConsumption * 2.6);
    const stars = Math.max(1, Math.min(6, Math.round(6 - (v.fuelConsumption - 4) / 1.5)));
    const data = {
      V_Make: v.make, V_Model: v.model, V_Derivative: v.variant, V_Manufactured: v.year, V_Body_Type: v.bodyStyle,
      V_Vrm: v.plate, V_Vin: v.vin, V_ChassisNumber: v.chassis, V_Rbu_Number: v.engine,
      V_Exterior_Colour: v.colour, V_Interior_Colour: v.interior, V_Seats: v.seats, V_Swept_Volume_Of_Cyls: v.cc,
      V_Fuel_Type: v.fuel, V_Wheelbase: v.wheelbase, V_Countryofregval: v.countryOfOrigin,
      V_Odo: v.odometer, V_Ncodate: v.odometerDate,
      Current_Owner_History: { V_Frc_Issue_Date: v.firstRegisteredHere, Date_Of_Transfer: ddmmyyyy(v.lastTransfer) },
      Fuel_Consumption_Details: { FuelStars: stars, FuelConsumption: v.fuelConsumption, OverallYearlyCost: yearlyCost,
        Explanation: v.fuelConsumption + ' L/100km', V_Transmission_Type: v.transmission }
    };
    let xml = element('Vehicle_Data', data);
    // A full check lists the previous owners too.
    if (type === 'Full') {
      xml = xml.replace('</Vehicle_Data>', '<Previous_Owner_Vehicles>' + Array.from({ length: v.previousOwners },
        (x, i) => '<Vehicle_Info><Owner>' + (i + 1) + '</Owner></Vehicle_Info>').join('') + '</Previous_Owner_Vehicles></Vehicle_Data>');
    }
    return '<?xml version="1.0" encoding="utf-8"?><Vehicle_Check type="' + type + '">' + xml + '</Vehicle_Check>';
  }
  function dtoReport(fields) {
    const f = Object.assign({ PlateVin: '', RegistrationUrl: '', ReportData: null, ServiceName: '', ServiceType: 'None', Status: 'Success', StatusMessage: '' }, fields);
    return '<b:PlateVin>' + escape(f.PlateVin) + '</b:PlateVin><b:RegistrationUrl>' + escape(f.RegistrationUrl) + '</b:RegistrationUrl>'
      + (f.ReportData === null ? '' : '<b:ReportData>' + Buffer.from(f.ReportData, 'utf8').toString('base64') + '</b:ReportData>')
      + '<b:ServiceName>' + escape(f.ServiceName) + '</b:ServiceName><b:ServiceType>' + f.ServiceType + '</b:ServiceType>'
      + '<b:Status>' + f.Status + '</b:Status><b:StatusMessage>' + escape(f.StatusMessage) + '</b:StatusMessage>';
  }
  function existing(res, operation, account, plateVin, mr13c) {
    const v = vehicleOf(plateVin);
    const found = reports.filter(r => r.account === account.username && v && r.plate === v.plate && !r.reversed
      && (mr13c ? r.serviceType === 'MR13C' : r.serviceType !== 'MR13C')).pop();
    const result = operation + 'Result';
    if (!found) return reply(res, operation, nil.replace('%R%', result));
    reply(res, operation, '<' + result + ' xmlns:b="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos">'
      + '<b:ArchivedReference>' + found.reference + '</b:ArchivedReference><b:CreatedByFullName>' + escape(found.createdBy)
      + '</b:CreatedByFullName><b:CreatedDate>' + found.created.toISOString().replace(/\.\d{3}Z$/, '') + '</b:CreatedDate><b:ReportReference>'
      + found.reference + '</b:ReportReference><b:ReportType>' + found.serviceType + '</b:ReportType><b:ReportTypeName>'
      + escape(priceOf(found.serviceType).name) + '</b:ReportTypeName></' + result + '>');
  }
  const dtos = 'http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Dtos';
  const wrap = (operation, body) => '<' + operation + 'Result xmlns:b="' + dtos + '">' + body + '</' + operation + 'Result>';

  return {
    GetVehicleCheckPrices: (req, res) => {
      if (!signedIn(req, res)) return;
      reply(res, 'GetVehicleCheckPrices', '<GetVehicleCheckPricesResult xmlns:b="' + dtos + '">' + checks.prices.map(p =>
        '<b:DTOVehicleCheckPrice><b:PriceDisplay>$' + (p.cents / 100).toFixed(2) + ' + GST</b:PriceDisplay><b:ServiceName>'
        + escape(p.name) + '</b:ServiceName><b:ServiceType>' + p.serviceType + '</b:ServiceType></b:DTOVehicleCheckPrice>').join('')
        + '</GetVehicleCheckPricesResult>');
    },
    GetBasicVehicleData: (req, res, args) => {
      if (!signedIn(req, res)) return;
      const v = vehicleOf(args.plateVin);
      const fields = v ? { EngineSize: v.cc, ErrorCode: '', ErrorMessage: '', FuelType: v.fuel, Make: v.make, Model: v.model, Transmission: v.transmission, Variant: v.variant, Year: v.year }
        : { EngineSize: '', ErrorCode: '404', ErrorMessage: 'Registration not found: ' + args.plateVin, FuelType: '', Make: '', Model: '', Transmission: '', Variant: '', Year: 0 };
      reply(res, 'GetBasicVehicleData', wrap('GetBasicVehicleData', Object.entries(fields).map(([k, x]) => '<b:' + k + '>' + escape(x) + '</b:' + k + '>').join('')));
    },
    CheckExistingVehicleCheckReport: (req, res, args) => {
      const account = signedIn(req, res);
      if (account) existing(res, 'CheckExistingVehicleCheckReport', account, args.plateVin, false);
    },
    CheckExistingVehicleCheckReportMr13C: (req, res, args) => {
      const account = signedIn(req, res);
      if (account) existing(res, 'CheckExistingVehicleCheckReportMr13C', account, args.plateVin, true);
    },
    GenerateVehicleCheckReport3: (req, res, args) => {
      const account = signedIn(req, res);
      if (!account) return;
      const v = vehicleOf(args.plateVin);
      if (!v) return fault(res, 'Registration not found: ' + args.plateVin);
      const price = priceOf(args.serviceType);
      if (!price || args.serviceType === 'BackgroundCheck') return fault(res, 'No such check: ' + args.serviceType);
      if (args.serviceType === 'MR13C' && reports.some(r => r.account === account.username && r.plate === v.plate && r.serviceType === 'MR13C' && !r.reversed)) {
        return reply(res, 'GenerateVehicleCheckReport3', wrap('GenerateVehicleCheckReport3', dtoReport({ PlateVin: v.plate, ServiceName: price.name, ServiceType: 'MR13C', Status: 'Error', StatusMessage: 'A trader acquisition is already lodged for ' + v.plate + '.' })));
      }
      const report = { reference: 'DZ' + (100000 + reports.length + 1), account: account.username, plate: v.plate, serviceType: args.serviceType, created: new Date(), createdBy: account.username, reversed: false };
      reports.push(report);
      const message = args.serviceType === 'MR13C'
        ? 'Trader acquisition ' + report.reference + ' lodged for ' + v.plate + ' (' + v.year + ' ' + v.make + ' ' + v.model + ').'
        : price.name + ' ' + report.reference + ' for ' + v.plate + '.';
      reply(res, 'GenerateVehicleCheckReport3', wrap('GenerateVehicleCheckReport3', dtoReport({ PlateVin: v.plate, ReportData: args.serviceType === 'MR13C' ? null : content(v, args.serviceType),
        ServiceName: price.name, ServiceType: args.serviceType, StatusMessage: message })));
    },
    DownloadVehicleCheckReport3: (req, res, args) => {
      const account = signedIn(req, res);
      if (!account) return;
      const report = reports.find(r => r.reference === args.reference && r.account === account.username && r.serviceType !== 'MR13C');
      if (!report) return fault(res, 'No such report: ' + args.reference);
      const v = vehicleOf(report.plate);
      reply(res, 'DownloadVehicleCheckReport3', wrap('DownloadVehicleCheckReport3', dtoReport({ PlateVin: v.plate, ReportData: content(v, report.serviceType),
        ServiceName: priceOf(report.serviceType).name, ServiceType: report.serviceType, StatusMessage: 'Report ' + report.reference })));
    },
    GetMr13cReversalTypes: (req, res) => {
      if (!signedIn(req, res)) return;
      const general = 'http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.General';
      reply(res, 'GetMr13cReversalTypes', '<GetMr13cReversalTypesResult xmlns:b="' + general + '">' + checks.reversalTypes.map(t =>
        '<b:DOLookupInternal><b:DisplayName>' + escape(t.name) + '</b:DisplayName><b:Member>' + t.member + '</b:Member></b:DOLookupInternal>').join('')
        + '</GetMr13cReversalTypesResult>');
    },
    PerformMr13cReversal: (req, res, args) => {
      const account = signedIn(req, res);
      if (!account) return;
      const report = reports.find(r => r.reference === args.mr13cReportReference && r.account === account.username && r.serviceType === 'MR13C');
      const type = { BadDeal: 10, BadRego: 20, BadTransfer: 30, Other: 100000 }[args.reversalType];
      const error = !report ? 'No trader acquisition ' + args.mr13cReportReference + ' to reverse.'
        : report.reversed ? 'Trader acquisition ' + report.reference + ' is already reversed.'
        : !type ? 'A reversal reason is needed.'
        : type === 100000 && !(args.reversalDescription || '').trim() ? 'Describe the reason for the reversal.' : null;
      const reason = error ? '' : checks.reversalTypes.find(t => t.member === type).name;
      if (!error) report.reversed = true;
      reply(res, 'PerformMr13cReversal', wrap('PerformMr13cReversal', dtoReport({ PlateVin: report ? report.plate : '', ServiceName: 'Trader acquisition reversal', ServiceType: 'MR13C_Reversal',
        Status: error ? 'Error' : 'Success', StatusMessage: error || 'Trader acquisition ' + report.reference + ' reversed: ' + reason + (args.reversalDescription ? ' (' + args.reversalDescription + ')' : '') + '.' })));
    }
  };
};
