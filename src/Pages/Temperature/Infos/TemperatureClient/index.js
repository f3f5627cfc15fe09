listPage('/Temperature/Infos/TemperatureClient',
    async () => (await getItems('/api/temperature/clients')).map(c => [c, c.name]));
