{
    // The chosen node's records in the range; a client with no nodes lists none.
    const form = document.getElementById('ListFilter');
    const load = async () => fillTable(form.querySelector('tbody'),
        form.nodeId.value ? recordRows(await getItems('/api/temperature/records', new FormData(form))) : []);
    form.onchange = load;
    load();
}
