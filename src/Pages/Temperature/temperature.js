// Opens a modal page in a dialog; its form is posted with fetch, and a 204 closes the dialog and calls done.
function openModal(url, done) {
    const dialog = document.body.appendChild(document.createElement('dialog'));
    dialog.onclose = () => dialog.remove();
    fetch(url).then(r => r.text()).then(html => {
        dialog.innerHTML = html;
        dialog.querySelectorAll('script').forEach(s => dialog.appendChild(document.createElement('script')).src = s.src);
        dialog.showModal();
        const form = dialog.querySelector('form[method=post]');
        if (form) {
            form.onsubmit = async e => {
                e.preventDefault();
                if ((await fetch(url, { method: 'POST', body: new FormData(form) })).status == 204) {
                    dialog.close();
                    done();
                }
            };
        }
    });
}

async function getItems(url, params) {
    return (await (await fetch(url + '?' + new URLSearchParams(params))).json()).items;
}

function fillTable(tbody, rows) {
    tbody.replaceChildren(...rows.map(cells => {
        const tr = document.createElement('tr');
        cells.forEach(cell => tr.appendChild(document.createElement('td')).append(cell));
        return tr;
    }));
}

// A list page: New opens base/CreateModal and each row's Edit opens base/EditModal; both reload the list.
// rows() gives each row as [item, ...cells]. Returns the list's reload.
function listPage(base, rows) {
    const list = document.getElementById('List');
    const load = async () => fillTable(list, (await rows()).map(([item, ...cells]) => [...cells,
        Object.assign(document.createElement('button'), {
            textContent: list.dataset.edit,
            onclick: () => openModal(`${base}/EditModal?id=${item.id}`, load)
        })]));
    document.getElementById('New').onclick = () => openModal(base + '/CreateModal', load);
    load();
    return load;
}

function recordRows(records) {
    return records.map(r => [r.nodeName, r.recordTime.replace('T', ' '), r.temperature]);
}

// A line chart of the records, one line per node.
function drawChart(element, records) {
    const series = {};
    records.forEach(r => (series[r.nodeId] ??= { name: r.nodeName, type: 'line', data: [] }).data.push([r.recordTime, r.temperature]));
    (echarts.getInstanceByDom(element) ?? echarts.init(element)).setOption({
        tooltip: { trigger: 'axis' },
        legend: {},
        xAxis: { type: 'time' },
        yAxis: { type: 'value', scale: true },
        series: Object.values(series)
    }, true);
}
